// Opening red pockets by fire count: RedPocketProgress openings, answered with the RedPocket won.
using Google.Protobuf;

namespace ETHotfix
{
	[ETModel.Message(MeldaVexOpcode.Actor_GetRedPocketEx)]
	public class Actor_GetRedPocketEx : Google.Protobuf.IMessage, IActorMessage
	{
		/// <summary>
		/// The parser's factory takes an instance from MessagePool instead of constructing one, so
		/// a parsed message may be a reused object; that is why MergeFrom clears every field before
		/// it reads.
		/// </summary>
		private static readonly MessageParser<Actor_GetRedPocketEx> _parser = new MessageParser<Actor_GetRedPocketEx>(() => (Actor_GetRedPocketEx)MessagePool.Instance.Fetch(typeof(Actor_GetRedPocketEx)));
		public static MessageParser<Actor_GetRedPocketEx> Parser { get { return _parser; } }

		public int RedPocketProgress { get; set; }
		public int RedPocket { get; set; }
		public int RpcId { get; set; }
		public int Error { get; set; }
		private string message_ = "";
		/// <summary>
		/// The setter throws ArgumentNullException on null, so an absent text must be the empty
		/// string, which WriteTo then leaves off the wire.
		/// </summary>
		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }
		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			if (RedPocketProgress != 0) { output.WriteRawTag(8); output.WriteInt32(RedPocketProgress); }
			if (RedPocket != 0) { output.WriteRawTag(16); output.WriteInt32(RedPocket); }
			// Field 90 as a varint has tag 90 * 8 = 720, which needs two varint bytes: 208 carries
			// the low seven bits (80) plus the continuation bit, and the second byte adds 5 * 128
			// = 640.
			if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
			if (Error != 0) { output.WriteRawTag(216, 5); output.WriteInt32(Error); }
			if (Message.Length != 0) { output.WriteRawTag(226, 5); output.WriteString(Message); }
			if (ActorId != 0) { output.WriteRawTag(232, 5); output.WriteInt64(ActorId); }
		}

		public int CalculateSize()
		{
			int size = 0;
			if (RedPocketProgress != 0) size += 1 + CodedOutputStream.ComputeInt32Size(RedPocketProgress);
			if (RedPocket != 0) size += 1 + CodedOutputStream.ComputeInt32Size(RedPocket);
			// Tags of fields 90 to 93 take two bytes, while fields 1 and 2 take one. For RpcId 5
			// this adds 2 + 1 = 3, and a negative int32 costs 10 value bytes because it is
			// sign-extended to 64 bits.
			if (RpcId != 0) size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			if (Error != 0) size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			if (Message.Length != 0) size += 2 + CodedOutputStream.ComputeStringSize(Message);
			if (ActorId != 0) size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			RedPocketProgress = 0;
			RedPocket = 0;
			RpcId = 0;
			Error = 0;
			Message = "";
			ActorId = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8: RedPocketProgress = input.ReadInt32(); break;
					case 16: RedPocket = input.ReadInt32(); break;
					case 720: RpcId = input.ReadInt32(); break;
					case 728: Error = input.ReadInt32(); break;
					case 738: Message = input.ReadString(); break;
					case 744: ActorId = input.ReadInt64(); break;
					default: input.SkipLastField(); break;
				}
			}
		}
	}
}
