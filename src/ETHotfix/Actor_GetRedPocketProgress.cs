/*
 * Actor_GetRedPocketProgress is a Protocol Buffers message that carries a list of
 * ProtoUserRedPocket entries and a UserHarm integer. It also has the RpcId, Error, Message and
 * ActorId fields shared with the other actor messages. Parsing fetches an instance from
 * MessagePool, and MergeFrom resets it, recycling old entries, before reading tags. Zero or empty
 * fields are left off the wire.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
namespace ETHotfix
{
	[ETModel.Message(17037)]
	public class Actor_GetRedPocketProgress : IActorMessage, Google.Protobuf.IMessage
	{
		public static Google.Protobuf.MessageParser<Actor_GetRedPocketProgress> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<Actor_GetRedPocketProgress> _parser = new Google.Protobuf.MessageParser<Actor_GetRedPocketProgress>(() => (Actor_GetRedPocketProgress)MessagePool.Instance.Fetch(typeof(Actor_GetRedPocketProgress)));
		
		public int RpcId { get; set; }
		public int Error { get; set; }
		private string message_ = "";
		public string Message
		{
			get { return message_; }
			set { message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
		}
		public long ActorId { get; set; }
		/// <summary>
		/// Tag 10 = (1 &lt;&lt; 3) | 2, so RedPocketConfig is field 1, a list of length-delimited
		/// nested messages.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<ETHotfix.ProtoUserRedPocket> _repeated_redPocketConfig_codec = Google.Protobuf.FieldCodec.ForMessage<ETHotfix.ProtoUserRedPocket>(10, ETHotfix.ProtoUserRedPocket.Parser);
		private Google.Protobuf.Collections.RepeatedField<ETHotfix.ProtoUserRedPocket> redPocketConfig_ = new Google.Protobuf.Collections.RepeatedField<ETHotfix.ProtoUserRedPocket>();
		public Google.Protobuf.Collections.RepeatedField<ETHotfix.ProtoUserRedPocket> RedPocketConfig
		{
			get { return redPocketConfig_; }
			set { this.redPocketConfig_ = value; }
		}
		/// <summary>
		/// UserHarm is field 2, varint, tag 16. A value of 0 is not sent, and on reading it shows
		/// up as the 0 set during the reset.
		/// </summary>
		public int UserHarm { get; set; }

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			redPocketConfig_.WriteTo(output, _repeated_redPocketConfig_codec);
			if (UserHarm != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(UserHarm);
			}
			if (RpcId != 0)
			{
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
			if (ActorId != 0)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			var size = 0;
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0)
			{
				size += 2 + CodedOutputStream.ComputeStringSize(Message);
			}
			if (ActorId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			size += redPocketConfig_.CalculateSize(_repeated_redPocketConfig_codec);
			if (UserHarm != 0)
			{
				// The one-byte tag 16 plus the varint length. For example, UserHarm = 150 adds 1 +
				// 2 = 3 bytes.
				size += 1 + CodedOutputStream.ComputeInt32Size(UserHarm);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// Every field is reset before reading so that a reused pooled instance carries nothing
			// over.
			UserHarm = 0;
			uint tag;
			for (int i = 0; i < this.redPocketConfig_.Count; ++i)
			{
				// Old ProtoUserRedPocket entries go back to MessagePool, so references to them
				// must not be kept past this call.
				MessagePool.Instance.Recycle(this.redPocketConfig_[i]);
			}
			this.redPocketConfig_.Clear();
			this.RpcId = 0;
			this.Error = 0;
			this.Message = "";
			this.ActorId = 0;
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					case 10:
					{
						this.redPocketConfig_.AddEntriesFrom(input, _repeated_redPocketConfig_codec);
						break;
					}
					case 16:
					{
						UserHarm = input.ReadInt32();
						break;
					}
					case 720:
					{
						RpcId = input.ReadInt32();
						break;
					}
					case 728:
					{
						Error = input.ReadInt32();
						break;
					}
					case 738:
					{
						Message = input.ReadString();
						break;
					}
					case 744:
					{
						ActorId = input.ReadInt64();
						break;
					}
					default:
					{
						// Tags this type does not know are skipped, and parsing continues with the
						// next field.
						input.SkipLastField();
						break;
					}
				}
			}
		}
	}
}
