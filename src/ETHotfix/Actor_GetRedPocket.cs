/*
 * Carries a red-pocket progress value and a red-pocket count between actors as a protobuf message,
 * together with the shared RpcId, Error, Message and ActorId fields. WriteTo and CalculateSize
 * must agree on which fields are emitted and how many bytes each takes. MergeFrom resets every
 * field to its default, then reads tags until the stream ends, so values already on the instance
 * do not carry into the parsed result.
 */
using ETModel;
using pb = global::Google.Protobuf;

namespace ETHotfix
{
	[MessageAttribute(17038)]
	public class Actor_GetRedPocket: pb::IMessage, IActorMessage, IMessage
	{
		/// <summary>
		/// Parsed instances come from MessagePool.Instance.Fetch rather than from new, which is why
		/// MergeFrom clears every field before reading.
		/// </summary>
		private static readonly pb::MessageParser<Actor_GetRedPocket> _parser = new pb::MessageParser<Actor_GetRedPocket>(() => (Actor_GetRedPocket)MessagePool.Instance.Fetch(typeof(Actor_GetRedPocket)));
		public static pb::MessageParser<Actor_GetRedPocket> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId { get { return rpcId_; } set { rpcId_ = value; } }

		private int error_;
		public int Error { get { return error_; } set { error_ = value; } }

		private string message_ = "";
		public string Message { get { return message_; } set { message_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); } }

		private long actorId_;
		public long ActorId { get { return actorId_; } set { actorId_ = value; } }

		private int redPocketProgress_;
		public int RedPocketProgress { get { return redPocketProgress_; } set { redPocketProgress_ = value; } }

		private int redPocket_;
		public int RedPocket { get { return redPocket_; } set { redPocket_ = value; } }

		public void WriteTo(pb::CodedOutputStream output)
		{
			// A field equal to its default, zero here, is left out of the output, and MergeFrom's
			// reset brings it back as zero when it is absent.
			if (RedPocketProgress != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(RedPocketProgress);
			}
			if (RedPocket != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(RedPocket);
			}
			if (RpcId != 0)
			{
				// The bytes 208, 5 are the varint form of tag 720 (80 + 5 × 128), which is field
				// 90 with wire type 0. The shared fields use numbers 90 to 93, so they need
				// two-byte tags, matching the 2 + in CalculateSize.
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (Error != 0)
			{
				output.WriteRawTag(216, 5);
				output.WriteInt32(Error);
			}
			if (Message.Length != 0)
			{
				output.WriteRawTag(226, 5);
				output.WriteString(Message);
			}
			if (ActorId != 0L)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0)
			{
				size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0)
			{
				size += 2 + pb::CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0)
			{
				size += 2 + pb::CodedOutputStream.ComputeStringSize(Message);
			}
			if (ActorId != 0L)
			{
				size += 2 + pb::CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (RedPocketProgress != 0)
			{
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(RedPocketProgress);
			}
			if (RedPocket != 0)
			{
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(RedPocket);
			}
			return size;
		}

		public void MergeFrom(pb::CodedInputStream input)
		{
			redPocketProgress_ = 0;
			redPocket_ = 0;
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						RedPocketProgress = input.ReadInt32();
						break;
					case 16:
						RedPocket = input.ReadInt32();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 728:
						Error = input.ReadInt32();
						break;
					case 738:
						Message = input.ReadString();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}
}
