// Pushes of the user's gold and red diamond totals.
using Google.Protobuf;

namespace ETHotfix
{
	[ETModel.Message(MeldaVexOpcode.Actor_UpdateUserGold)]
	public class Actor_UpdateUserGold : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<Actor_UpdateUserGold> _parser = new MessageParser<Actor_UpdateUserGold>(() => (Actor_UpdateUserGold)MessagePool.Instance.Fetch(typeof(Actor_UpdateUserGold)));
		public static MessageParser<Actor_UpdateUserGold> Parser { get { return _parser; } }

		/// <summary>
		/// AllGold is a 64-bit total, written as an int64 varint under tag 8 (field 1). A value of
		/// 0 is not written, so a zero balance arrives as an absent field and reads back as 0.
		/// </summary>
		public long AllGold { get; set; }
		public int RpcId { get; set; }
		public int Error { get; set; }
		private string message_ = "";
		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }
		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			// A negative AllGold still encodes, but an int64 varint of a negative value always
			// takes 10 bytes.
			if (AllGold != 0) { output.WriteRawTag(8); output.WriteInt64(AllGold); }
			if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
			if (Error != 0) { output.WriteRawTag(216, 5); output.WriteInt32(Error); }
			if (Message.Length != 0) { output.WriteRawTag(226, 5); output.WriteString(Message); }
			if (ActorId != 0) { output.WriteRawTag(232, 5); output.WriteInt64(ActorId); }
		}

		public int CalculateSize()
		{
			int size = 0;
			// For AllGold 1000 the varint is two bytes (1000 needs 10 bits, at seven per byte), so
			// this adds 1 + 2 = 3.
			if (AllGold != 0) size += 1 + CodedOutputStream.ComputeInt64Size(AllGold);
			if (RpcId != 0) size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			if (Error != 0) size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			if (Message.Length != 0) size += 2 + CodedOutputStream.ComputeStringSize(Message);
			if (ActorId != 0) size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Fields are zeroed before the loop because the instance may come from MessagePool; a
			// pushed message with no field 1 would otherwise keep an earlier total.
			AllGold = 0;
			RpcId = 0;
			Error = 0;
			Message = "";
			ActorId = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					// Reading must use the same int64 type as writing, since totals above
					// int.MaxValue (2,147,483,647) depend on it.
					case 8: AllGold = input.ReadInt64(); break;
					case 720: RpcId = input.ReadInt32(); break;
					case 728: Error = input.ReadInt32(); break;
					case 738: Message = input.ReadString(); break;
					case 744: ActorId = input.ReadInt64(); break;
					default: input.SkipLastField(); break;
				}
			}
		}
	}

	/// <summary>
	/// Actor_UpdateUserRedDiamond mirrors Actor_UpdateUserGold field for field, with AllRedDiamond
	/// at field 1, so identical bytes decode into either class and the opcode selects which one.
	/// </summary>
	[ETModel.Message(MeldaVexOpcode.Actor_UpdateUserRedDiamond)]
	public class Actor_UpdateUserRedDiamond : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<Actor_UpdateUserRedDiamond> _parser = new MessageParser<Actor_UpdateUserRedDiamond>(() => (Actor_UpdateUserRedDiamond)MessagePool.Instance.Fetch(typeof(Actor_UpdateUserRedDiamond)));
		public static MessageParser<Actor_UpdateUserRedDiamond> Parser { get { return _parser; } }

		public long AllRedDiamond { get; set; }
		public int RpcId { get; set; }
		public int Error { get; set; }
		private string message_ = "";
		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }
		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			if (AllRedDiamond != 0) { output.WriteRawTag(8); output.WriteInt64(AllRedDiamond); }
			if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
			if (Error != 0) { output.WriteRawTag(216, 5); output.WriteInt32(Error); }
			if (Message.Length != 0) { output.WriteRawTag(226, 5); output.WriteString(Message); }
			if (ActorId != 0) { output.WriteRawTag(232, 5); output.WriteInt64(ActorId); }
		}

		public int CalculateSize()
		{
			int size = 0;
			// CalculateSize and WriteTo test the same conditions, so both skip the same zero
			// fields; a message with every field at its default has size 0.
			if (AllRedDiamond != 0) size += 1 + CodedOutputStream.ComputeInt64Size(AllRedDiamond);
			if (RpcId != 0) size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			if (Error != 0) size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			if (Message.Length != 0) size += 2 + CodedOutputStream.ComputeStringSize(Message);
			if (ActorId != 0) size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			AllRedDiamond = 0;
			RpcId = 0;
			Error = 0;
			Message = "";
			ActorId = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8: AllRedDiamond = input.ReadInt64(); break;
					case 720: RpcId = input.ReadInt32(); break;
					case 728: Error = input.ReadInt32(); break;
					case 738: Message = input.ReadString(); break;
					case 744: ActorId = input.ReadInt64(); break;
					// An unknown tag, even one that reuses field 1 with a different wire type,
					// goes to SkipLastField rather than into AllRedDiamond, because the switch
					// matches the full tag including the wire type.
					default: input.SkipLastField(); break;
				}
			}
		}
	}
}
