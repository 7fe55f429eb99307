// New-user activity: state, reward claim, cash-out and the reward push.
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	/// <summary>
	/// New-user activity state: Level, Exp and RedPacket in fields 1 to 3, the ExpiredTime string
	/// in field 4, a repeated NewUserActivityData in field 5, then the shared fields.
	/// </summary>
	[ETModel.Message(MeldaVexOpcode.Actor_GetNewUserActivity)]
	public class Actor_GetNewUserActivity : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<Actor_GetNewUserActivity> _parser = new MessageParser<Actor_GetNewUserActivity>(() => (Actor_GetNewUserActivity)MessagePool.Instance.Fetch(typeof(Actor_GetNewUserActivity)));
		public static MessageParser<Actor_GetNewUserActivity> Parser { get { return _parser; } }

		public int Level { get; set; }
		public long Exp { get; set; }
		public int RedPacket { get; set; }
		private string expiredTime_ = "";
		/// <summary>
		/// ExpiredTime is kept and sent as a plain string. Null is rejected, and the empty string
		/// is not written.
		/// </summary>
		public string ExpiredTime { get { return expiredTime_; } set { expiredTime_ = ProtoPreconditions.CheckNotNull(value, "value"); } }
		/// <summary>
		/// Tag 42 = (5 &lt;&lt; 3) | 2: field 5, length-delimited, parsed through
		/// NewUserActivityData.Parser.
		/// </summary>
		private static readonly FieldCodec<NewUserActivityData> _repeated_newUserActivitys_codec = FieldCodec.ForMessage(42u, NewUserActivityData.Parser);
		public RepeatedField<NewUserActivityData> NewUserActivitys { get; set; } = new RepeatedField<NewUserActivityData>();
		public int RpcId { get; set; }
		public int Error { get; set; }
		private string message_ = "";
		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }
		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			// Fields are written in ascending field number. MergeFrom dispatches on each tag, so
			// it accepts them in any order.
			if (Level != 0) { output.WriteRawTag(8); output.WriteInt32(Level); }
			// Exp is an int64 at field 2. It shares tag 16 with Level's neighbour only by field
			// number; its wire type is still 0.
			if (Exp != 0) { output.WriteRawTag(16); output.WriteInt64(Exp); }
			if (RedPacket != 0) { output.WriteRawTag(24); output.WriteInt32(RedPacket); }
			// Tag 34 = (4 << 3) | 2 marks ExpiredTime as a length-delimited string.
			if (ExpiredTime.Length != 0) { output.WriteRawTag(34); output.WriteString(ExpiredTime); }
			// Each NewUserActivityData is written as its own tag-42 record, so the list sits
			// between field 4 and field 90 in the output.
			NewUserActivitys.WriteTo(output, _repeated_newUserActivitys_codec);
			if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
			if (Error != 0) { output.WriteRawTag(216, 5); output.WriteInt32(Error); }
			if (Message.Length != 0) { output.WriteRawTag(226, 5); output.WriteString(Message); }
			if (ActorId != 0) { output.WriteRawTag(232, 5); output.WriteInt64(ActorId); }
		}

		public int CalculateSize()
		{
			int size = 0;
			if (Level != 0) size += 1 + CodedOutputStream.ComputeInt32Size(Level);
			if (Exp != 0) size += 1 + CodedOutputStream.ComputeInt64Size(Exp);
			if (RedPacket != 0) size += 1 + CodedOutputStream.ComputeInt32Size(RedPacket);
			// For example, a 19-character ASCII ExpiredTime costs 1 tag byte + 1 length byte + 19
			// = 21 bytes.
			if (ExpiredTime.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(ExpiredTime);
			// Adds 1 tag byte, a length prefix and the body for each list entry, and 0 for an
			// empty list.
			size += NewUserActivitys.CalculateSize(_repeated_newUserActivitys_codec);
			if (RpcId != 0) size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			if (Error != 0) size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			if (Message.Length != 0) size += 2 + CodedOutputStream.ComputeStringSize(Message);
			if (ActorId != 0) size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			Level = 0;
			Exp = 0;
			RedPacket = 0;
			ExpiredTime = "";
			// The list elements are recycled and the list cleared in the middle of the reset,
			// before any new entries are read.
			for (int i = 0; i < NewUserActivitys.Count; i++) MessagePool.Instance.Recycle(NewUserActivitys[i]);
			NewUserActivitys.Clear();
			RpcId = 0;
			Error = 0;
			Message = "";
			ActorId = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8: Level = input.ReadInt32(); break;
					case 16: Exp = input.ReadInt64(); break;
					case 24: RedPacket = input.ReadInt32(); break;
					case 34: ExpiredTime = input.ReadString(); break;
					// Each tag-42 record appends one entry.
					case 42: NewUserActivitys.AddEntriesFrom(input, _repeated_newUserActivitys_codec); break;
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
	/// Reward claim: Level and LoginDay as int32 at fields 1 and 2, and NewUserActivityId as an
	/// int64 at field 3.
	/// </summary>
	[ETModel.Message(MeldaVexOpcode.Actor_GetNewUserActivityReward)]
	public class Actor_GetNewUserActivityReward : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<Actor_GetNewUserActivityReward> _parser = new MessageParser<Actor_GetNewUserActivityReward>(() => (Actor_GetNewUserActivityReward)MessagePool.Instance.Fetch(typeof(Actor_GetNewUserActivityReward)));
		public static MessageParser<Actor_GetNewUserActivityReward> Parser { get { return _parser; } }

		public int Level { get; set; }
		public int LoginDay { get; set; }
		public long NewUserActivityId { get; set; }
		public int RpcId { get; set; }
		public int Error { get; set; }
		private string message_ = "";
		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }
		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			if (Level != 0) { output.WriteRawTag(8); output.WriteInt32(Level); }
			if (LoginDay != 0) { output.WriteRawTag(16); output.WriteInt32(LoginDay); }
			// Tag 24 = (3 << 3) | 0 carries the int64 id. A negative id would take 10 bytes.
			if (NewUserActivityId != 0) { output.WriteRawTag(24); output.WriteInt64(NewUserActivityId); }
			if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
			if (Error != 0) { output.WriteRawTag(216, 5); output.WriteInt32(Error); }
			if (Message.Length != 0) { output.WriteRawTag(226, 5); output.WriteString(Message); }
			if (ActorId != 0) { output.WriteRawTag(232, 5); output.WriteInt64(ActorId); }
		}

		public int CalculateSize()
		{
			int size = 0;
			if (Level != 0) size += 1 + CodedOutputStream.ComputeInt32Size(Level);
			if (LoginDay != 0) size += 1 + CodedOutputStream.ComputeInt32Size(LoginDay);
			// An id of 1000 costs 1 + 2 = 3 bytes, since 1000 needs two 7-bit groups.
			if (NewUserActivityId != 0) size += 1 + CodedOutputStream.ComputeInt64Size(NewUserActivityId);
			if (RpcId != 0) size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			if (Error != 0) size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			if (Message.Length != 0) size += 2 + CodedOutputStream.ComputeStringSize(Message);
			if (ActorId != 0) size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// All three request fields and the shared fields return to defaults, so each read
			// starts from a blank message.
			Level = 0;
			LoginDay = 0;
			NewUserActivityId = 0;
			RpcId = 0;
			Error = 0;
			Message = "";
			ActorId = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8: Level = input.ReadInt32(); break;
					case 16: LoginDay = input.ReadInt32(); break;
					// Field 3 is read as an int64 into NewUserActivityId.
					case 24: NewUserActivityId = input.ReadInt64(); break;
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
	/// Cash-out message with a single int32 Price at field 1.
	/// </summary>
	[ETModel.Message(MeldaVexOpcode.Actor_NewUserActivityCash)]
	public class Actor_NewUserActivityCash : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<Actor_NewUserActivityCash> _parser = new MessageParser<Actor_NewUserActivityCash>(() => (Actor_NewUserActivityCash)MessagePool.Instance.Fetch(typeof(Actor_NewUserActivityCash)));
		public static MessageParser<Actor_NewUserActivityCash> Parser { get { return _parser; } }

		public int Price { get; set; }
		public int RpcId { get; set; }
		public int Error { get; set; }
		private string message_ = "";
		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }
		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			// A Price of 0 is omitted, and a negative Price is written as 10 bytes.
			if (Price != 0) { output.WriteRawTag(8); output.WriteInt32(Price); }
			if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
			if (Error != 0) { output.WriteRawTag(216, 5); output.WriteInt32(Error); }
			if (Message.Length != 0) { output.WriteRawTag(226, 5); output.WriteString(Message); }
			if (ActorId != 0) { output.WriteRawTag(232, 5); output.WriteInt64(ActorId); }
		}

		public int CalculateSize()
		{
			int size = 0;
			// A Price of 100 costs 1 + 1 = 2 bytes, because values up to 127 fit in one varint
			// byte.
			if (Price != 0) size += 1 + CodedOutputStream.ComputeInt32Size(Price);
			if (RpcId != 0) size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			if (Error != 0) size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			if (Message.Length != 0) size += 2 + CodedOutputStream.ComputeStringSize(Message);
			if (ActorId != 0) size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Reset before reading, so an input without field 1 reads back with Price at 0.
			Price = 0;
			RpcId = 0;
			Error = 0;
			Message = "";
			ActorId = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8: Price = input.ReadInt32(); break;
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
	/// Push message whose only own field is the HasRedPacket bool at field 1.
	/// </summary>
	[ETModel.Message(MeldaVexOpcode.Actor_NewUserActivityRewardNotify)]
	public class Actor_NewUserActivityRewardNotify : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<Actor_NewUserActivityRewardNotify> _parser = new MessageParser<Actor_NewUserActivityRewardNotify>(() => (Actor_NewUserActivityRewardNotify)MessagePool.Instance.Fetch(typeof(Actor_NewUserActivityRewardNotify)));
		public static MessageParser<Actor_NewUserActivityRewardNotify> Parser { get { return _parser; } }

		public bool HasRedPacket { get; set; }
		public int RpcId { get; set; }
		public int Error { get; set; }
		private string message_ = "";
		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }
		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			// Written only when true, as tag 8 followed by one byte.
			if (HasRedPacket) { output.WriteRawTag(8); output.WriteBool(HasRedPacket); }
			if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
			if (Error != 0) { output.WriteRawTag(216, 5); output.WriteInt32(Error); }
			if (Message.Length != 0) { output.WriteRawTag(226, 5); output.WriteString(Message); }
			if (ActorId != 0) { output.WriteRawTag(232, 5); output.WriteInt64(ActorId); }
		}

		public int CalculateSize()
		{
			int size = 0;
			// A fixed 2 bytes when true, and none when false.
			if (HasRedPacket) size += 1 + 1;
			if (RpcId != 0) size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			if (Error != 0) size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			if (Message.Length != 0) size += 2 + CodedOutputStream.ComputeStringSize(Message);
			if (ActorId != 0) size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Cleared to false, because an input that omits field 1 must read back as false.
			HasRedPacket = false;
			RpcId = 0;
			Error = 0;
			Message = "";
			ActorId = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					// Tag 8 is field 1 read as a varint bool.
					case 8: HasRedPacket = input.ReadBool(); break;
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
