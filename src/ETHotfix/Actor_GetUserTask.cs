/*
 * Defines four protobuf messages sent as actor messages: one carries a user's task list, liveness
 * totals and box states, and three carry reward results (gold, red diamonds, item lists,
 * liveness). Each class writes its own wire format by hand, and WriteTo and CalculateSize must
 * agree byte for byte. MergeFrom first resets every field and then reads tags until the stream
 * ends. Payload fields use low field numbers with one-byte tags. RpcId, Error, Message and ActorId
 * use fields 90 to 93 in all four classes, with two-byte tags. Each static Parser gets instances
 * from MessagePool, and nested entries are recycled back to it on reset.
 */
using ETModel;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace ETHotfix
{
	//领取日常/周常任务数据
	[ETModel.MessageAttribute(17030)]
	public partial class Actor_GetUserTask: pb::IMessage, IActorMessage
	{
		/// <summary>
		/// Parser gets each instance by fetching it from MessagePool rather than with new, so
		/// MergeFrom starts by resetting every field rather than assuming a fresh object.
		/// </summary>
		private static readonly pb::MessageParser<Actor_GetUserTask> _parser = new pb::MessageParser<Actor_GetUserTask>(() => (Actor_GetUserTask)MessagePool.Instance.Fetch(typeof(Actor_GetUserTask)));
		public static pb::MessageParser<Actor_GetUserTask> Parser { get { return _parser; } }

		/// <summary>
		/// Codec tags follow (field number &lt;&lt; 3) | wire type, so 10 is field 1 with wire type
		/// 2: a length-delimited nested ProtoUserTask.
		/// </summary>
		private static readonly pb::FieldCodec<ProtoUserTask> _repeated_userTasks_codec = pb::FieldCodec.ForMessage(10, ProtoUserTask.Parser);
		/// <summary>
		/// Tag 34 is field 4 with wire type 2, so the bools are written packed into one
		/// length-prefixed block; 42, 50 and 58 do the same for fields 5, 6 and 7.
		/// </summary>
		private static readonly pb::FieldCodec<bool> _repeated_dayBoxGetStates_codec = pb::FieldCodec.ForBool(34);
		private static readonly pb::FieldCodec<bool> _repeated_weekBoxGetStates_codec = pb::FieldCodec.ForBool(42);
		private static readonly pb::FieldCodec<int> _repeated_dayBoxLivenessValue_codec = pb::FieldCodec.ForInt32(50);
		private static readonly pb::FieldCodec<int> _repeated_weekBoxLivenessValue_codec = pb::FieldCodec.ForInt32(58);

		/// <summary>
		/// RpcId, Error, Message and ActorId sit at fields 90 to 93, whose tags exceed 127 and so
		/// take two varint bytes on the wire.
		/// </summary>
		public int RpcId { get; set; }

		public int Error { get; set; }

		private string message_ = "";
		public string Message
		{
			get { return message_; }
			// Null is rejected here, so Message.Length in WriteTo and CalculateSize never meets a
			// null string; an empty string counts as unset and is not written.
			set { message_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		public long ActorId { get; set; }


		/// <summary>
		/// Initialized to an empty list so WriteTo, CalculateSize and MergeFrom can use it without
		/// a null check.
		/// </summary>
		public pbc::RepeatedField<ProtoUserTask> UserTasks { get; set; } = new pbc::RepeatedField<ProtoUserTask>();


		public int TodayLiveness { get; set; }

		public int WeekLiveness { get; set; }

		public pbc::RepeatedField<bool> DayBoxGetStates { get; set; } = new pbc::RepeatedField<bool>();

		public pbc::RepeatedField<bool> WeekBoxGetStates { get; set; } = new pbc::RepeatedField<bool>();

		public pbc::RepeatedField<int> DayBoxLivenessValue { get; set; } = new pbc::RepeatedField<int>();

		public pbc::RepeatedField<int> WeekBoxLivenessValue { get; set; } = new pbc::RepeatedField<int>();

		/// <summary>
		/// Fields are written in ascending field number, and zero scalars and empty lists are
		/// skipped in proto3 style; any change here needs the same change in CalculateSize, or the
		/// reported size will not match the bytes written.
		/// </summary>
		public void WriteTo(pb::CodedOutputStream output)
		{
			UserTasks.WriteTo(output, _repeated_userTasks_codec);
			// A zero TodayLiveness writes nothing, and MergeFrom restores zero when the tag is
			// absent, so zero and unset look the same to the reader.
			if (TodayLiveness != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(TodayLiveness);
			}
			if (WeekLiveness != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(WeekLiveness);
			}
			DayBoxGetStates.WriteTo(output, _repeated_dayBoxGetStates_codec);
			WeekBoxGetStates.WriteTo(output, _repeated_weekBoxGetStates_codec);
			DayBoxLivenessValue.WriteTo(output, _repeated_dayBoxLivenessValue_codec);
			WeekBoxLivenessValue.WriteTo(output, _repeated_weekBoxLivenessValue_codec);
			if (RpcId != 0)
			{
				// 720 is field 90 as a varint: the low seven bits are 720 & 127 = 80, which
				// becomes 208 with the continuation bit set, then 720 >> 7 = 5, hence the two
				// bytes.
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

		/// <summary>
		/// Adds tag bytes plus payload for each field that WriteTo would emit, using the same
		/// non-zero tests; the order differs from WriteTo, but the sum does not depend on it.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0)
			{
				// For example, RpcId 5 costs 2 tag bytes plus 1 varint byte, 3 in all; a negative
				// int32 is sign-extended to 10 varint bytes, so it costs 12.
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
			size += UserTasks.CalculateSize(_repeated_userTasks_codec);
			if (TodayLiveness != 0)
			{
				// One tag byte for field 2; TodayLiveness 300 needs two varint bytes because it
				// exceeds 127, so this adds 3.
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(TodayLiveness);
			}
			if (WeekLiveness != 0)
			{
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(WeekLiveness);
			}
			// Packed repeated codecs count their own tag and length prefix in the size, and an
			// empty list adds 0.
			size += DayBoxGetStates.CalculateSize(_repeated_dayBoxGetStates_codec);
			size += WeekBoxGetStates.CalculateSize(_repeated_weekBoxGetStates_codec);
			size += DayBoxLivenessValue.CalculateSize(_repeated_dayBoxLivenessValue_codec);
			size += WeekBoxLivenessValue.CalculateSize(_repeated_weekBoxLivenessValue_codec);
			return size;
		}

		/// <summary>
		/// Resets every field before reading, so this replaces the contents instead of merging into
		/// them.
		/// </summary>
		public void MergeFrom(pb::CodedInputStream input)
		{
			// Nested ProtoUserTask entries are handed back to MessagePool before the list is
			// cleared; the bool and int lists hold plain values, so Clear alone resets them.
			for (int i = 0; i < UserTasks.Count; i++)
			{
				MessagePool.Instance.Recycle(UserTasks[i]);
			}
			UserTasks.Clear();
			TodayLiveness = 0;
			WeekLiveness = 0;
			DayBoxGetStates.Clear();
			WeekBoxGetStates.Clear();
			DayBoxLivenessValue.Clear();
			WeekBoxLivenessValue.Clear();
			RpcId = 0;
			Error = 0;
			Message = "";
			ActorId = 0L;
			uint tag;
			// ReadTag returns 0 at the end of the input, which ends the loop.
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					// Unknown tags are skipped instead of failing, so input carrying extra fields
					// can still be read.
					default:
						input.SkipLastField();
						break;
					case 10:
						UserTasks.AddEntriesFrom(input, _repeated_userTasks_codec);
						break;
					case 16:
						TodayLiveness = input.ReadInt32();
						break;
					case 24:
						WeekLiveness = input.ReadInt32();
						break;
					// Field 4 is accepted both as the unpacked tag 32 (varint) and as the packed
					// tag 34, and AddEntriesFrom picks the reading mode from the tag; 40/42, 48/50
					// and 56/58 follow the same pattern.
					case 32:
					case 34:
						DayBoxGetStates.AddEntriesFrom(input, _repeated_dayBoxGetStates_codec);
						break;
					case 40:
					case 42:
						WeekBoxGetStates.AddEntriesFrom(input, _repeated_weekBoxGetStates_codec);
						break;
					case 48:
					case 50:
						DayBoxLivenessValue.AddEntriesFrom(input, _repeated_dayBoxLivenessValue_codec);
						break;
					case 56:
					case 58:
						WeekBoxLivenessValue.AddEntriesFrom(input, _repeated_weekBoxLivenessValue_codec);
						break;
					// These four cases match the two-byte tags written with WriteRawTag(208, 5)
					// through (232, 5): 720, 728, 738 and 744 are fields 90 to 93, and 738 is
					// length-delimited for the string.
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

	//领取任务奖励
	[ETModel.MessageAttribute(17031)]
	public partial class Actor_FinishTask: pb::IMessage, IActorMessage
	{
		private static readonly pb::MessageParser<Actor_FinishTask> _parser = new pb::MessageParser<Actor_FinishTask>(() => (Actor_FinishTask)MessagePool.Instance.Fetch(typeof(Actor_FinishTask)));
		public static pb::MessageParser<Actor_FinishTask> Parser { get { return _parser; } }

		/// <summary>
		/// Field 4, length-delimited: each ItemInfo is written as its own tagged, length-prefixed
		/// entry, because message fields have no packed form.
		/// </summary>
		private static readonly pb::FieldCodec<ItemInfo> _repeated_itemRewards_codec = pb::FieldCodec.ForMessage(34, ItemInfo.Parser);

		public int RpcId { get; set; }

		public int Error { get; set; }

		private string message_ = "";
		public string Message
		{
			get { return message_; }
			set { message_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		public long ActorId { get; set; }


		/// <summary>
		/// Payload fields 1 to 5 are TaskId, Gold, RedDiamond, ItemRewards and Liveness; the three
		/// long fields use the int64 write and size calls.
		/// </summary>
		public int TaskId { get; set; }
		public long Gold { get; set; }
		public long RedDiamond { get; set; }
		public pbc::RepeatedField<ItemInfo> ItemRewards { get; set; } = new pbc::RepeatedField<ItemInfo>();
		public long Liveness { get; set; }

		/// <summary>
		/// TaskId goes under tag 8, field 1 as a varint, and only when non-zero.
		/// </summary>
		public void WriteTo(pb::CodedOutputStream output)
		{
			if (TaskId != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(TaskId);
			}
			if (Gold != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(Gold);
			}
			if (RedDiamond != 0L)
			{
				output.WriteRawTag(24);
				output.WriteInt64(RedDiamond);
			}
			// ItemRewards is written between RedDiamond and Liveness to keep the ascending field
			// numbers 3, 4, 5.
			ItemRewards.WriteTo(output, _repeated_itemRewards_codec);
			if (Liveness != 0L)
			{
				output.WriteRawTag(40);
				output.WriteInt64(Liveness);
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
			if (TaskId != 0)
			{
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskId);
			}
			if (Gold != 0L)
			{
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(Gold);
			}
			if (RedDiamond != 0L)
			{
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(RedDiamond);
			}
			size += ItemRewards.CalculateSize(_repeated_itemRewards_codec);
			if (Liveness != 0L)
			{
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(Liveness);
			}
			return size;
		}

		/// <summary>
		/// Resets every field, recycling ItemInfo entries to MessagePool, then reads; each tag 34
		/// adds one more ItemRewards entry, while a repeated scalar tag overwrites the earlier
		/// value.
		/// </summary>
		public void MergeFrom(pb::CodedInputStream input)
		{
			TaskId = 0;
			Gold = 0L;
			RedDiamond = 0L;
			for (int i = 0; i < ItemRewards.Count; i++)
			{
				MessagePool.Instance.Recycle(ItemRewards[i]);
			}
			ItemRewards.Clear();
			Liveness = 0L;
			RpcId = 0;
			Error = 0;
			Message = "";
			ActorId = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						TaskId = input.ReadInt32();
						break;
					case 16:
						Gold = input.ReadInt64();
						break;
					case 24:
						RedDiamond = input.ReadInt64();
						break;
					// Only 34 is accepted for ItemRewards; a message field has no packed form, so
					// no second case is needed.
					case 34:
						ItemRewards.AddEntriesFrom(input, _repeated_itemRewards_codec);
						break;
					case 40:
						Liveness = input.ReadInt64();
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

	//领取活跃度奖励
	[ETModel.MessageAttribute(17032)]
	public partial class Actor_GetLivenessReward: pb::IMessage, IActorMessage
	{
		private static readonly pb::MessageParser<Actor_GetLivenessReward> _parser = new pb::MessageParser<Actor_GetLivenessReward>(() => (Actor_GetLivenessReward)MessagePool.Instance.Fetch(typeof(Actor_GetLivenessReward)));
		public static pb::MessageParser<Actor_GetLivenessReward> Parser { get { return _parser; } }

		/// <summary>
		/// Tag 42 is field 5, length-delimited, because fields 1 to 4 here are IsWeek, Index, Gold
		/// and RedDiamond; the same ItemInfo payload therefore uses a different field number than
		/// in Actor_FinishTask.
		/// </summary>
		private static readonly pb::FieldCodec<ItemInfo> _repeated_itemRewards_codec = pb::FieldCodec.ForMessage(42, ItemInfo.Parser);

		public int RpcId { get; set; }

		public int Error { get; set; }

		private string message_ = "";
		public string Message
		{
			get { return message_; }
			set { message_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		public long ActorId { get; set; }

        /// <summary>
        /// IsWeek and Index are fields 1 and 2 as varints; Index is int32, while Gold and
        /// RedDiamond are int64.
        /// </summary>
        public bool IsWeek { get; set; }
        public int Index { get; set; }
		public long Gold { get; set; }
		public long RedDiamond { get; set; }
		public pbc::RepeatedField<ItemInfo> ItemRewards { get; set; } = new pbc::RepeatedField<ItemInfo>();

		public void WriteTo(pb::CodedOutputStream output)
		{
			// IsWeek is written only when true, since false is the default.
			if (IsWeek)
			{
				output.WriteRawTag(8);
				output.WriteBool(IsWeek);
			}
			if (Index != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Index);
			}
			if (Gold != 0L)
			{
				output.WriteRawTag(24);
				output.WriteInt64(Gold);
			}
			if (RedDiamond != 0L)
			{
				output.WriteRawTag(32);
				output.WriteInt64(RedDiamond);
			}
			ItemRewards.WriteTo(output, _repeated_itemRewards_codec);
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
			if (IsWeek)
			{
				// One tag byte for field 1 and one byte for the bool itself, so a true IsWeek
				// always costs exactly 2.
				size += 1 + 1;
			}
			if (Index != 0)
			{
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Index);
			}
			if (Gold != 0L)
			{
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(Gold);
			}
			if (RedDiamond != 0L)
			{
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(RedDiamond);
			}
			size += ItemRewards.CalculateSize(_repeated_itemRewards_codec);
			return size;
		}

		public void MergeFrom(pb::CodedInputStream input)
		{
			// Resetting IsWeek to false matters because an absent tag leaves the field untouched
			// during reading.
			IsWeek = false;
			Index = 0;
			Gold = 0L;
			RedDiamond = 0L;
			for (int i = 0; i < ItemRewards.Count; i++)
			{
				MessagePool.Instance.Recycle(ItemRewards[i]);
			}
			ItemRewards.Clear();
			RpcId = 0;
			Error = 0;
			Message = "";
			ActorId = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						IsWeek = input.ReadBool();
						break;
					case 16:
						Index = input.ReadInt32();
						break;
					case 24:
						Gold = input.ReadInt64();
						break;
					case 32:
						RedDiamond = input.ReadInt64();
						break;
					case 42:
						ItemRewards.AddEntriesFrom(input, _repeated_itemRewards_codec);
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

	//一键领取任务奖励
	[ETModel.MessageAttribute(17033)]
	public partial class Actor_OnkeyGetTaskReward: pb::IMessage, IActorMessage
	{
		private static readonly pb::MessageParser<Actor_OnkeyGetTaskReward> _parser = new pb::MessageParser<Actor_OnkeyGetTaskReward>(() => (Actor_OnkeyGetTaskReward)MessagePool.Instance.Fetch(typeof(Actor_OnkeyGetTaskReward)));
		public static pb::MessageParser<Actor_OnkeyGetTaskReward> Parser { get { return _parser; } }

		/// <summary>
		/// Field 4 again, but here fields 1 to 3 are Gold, RedDiamond and Liveness, so the
		/// numbering differs from Actor_FinishTask even though the tag value matches.
		/// </summary>
		private static readonly pb::FieldCodec<ItemInfo> _repeated_itemRewards_codec = pb::FieldCodec.ForMessage(34, ItemInfo.Parser);

		public int RpcId { get; set; }

		public int Error { get; set; }

		private string message_ = "";
		public string Message
		{
			get { return message_; }
			set { message_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		public long ActorId { get; set; }
		/// <summary>
		/// Unlike Actor_FinishTask there is no TaskId, so Gold takes field 1 with tag 8.
		/// </summary>
		public long Gold { get; set; }
		public long RedDiamond { get; set; }
		public long Liveness { get; set; }
		public pbc::RepeatedField<ItemInfo> ItemRewards { get; set; } = new pbc::RepeatedField<ItemInfo>();

		public void WriteTo(pb::CodedOutputStream output)
		{
			if (Gold != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(Gold);
			}
			if (RedDiamond != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(RedDiamond);
			}
			if (Liveness != 0L)
			{
				output.WriteRawTag(24);
				output.WriteInt64(Liveness);
			}
			// Written after Liveness (field 3) to keep the field order 1, 2, 3, 4.
			ItemRewards.WriteTo(output, _repeated_itemRewards_codec);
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
			if (ActorId != 0L)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		/// <summary>
		/// For example, Gold 1000 adds 1 tag byte plus 2 varint bytes, since 1000 needs 10 bits, so
		/// 3 in all.
		/// </summary>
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
			if (Gold != 0L)
			{
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(Gold);
			}
			if (RedDiamond != 0L)
			{
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(RedDiamond);
			}
			if (Liveness != 0L)
			{
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(Liveness);
			}
			size += ItemRewards.CalculateSize(_repeated_itemRewards_codec);
			return size;
		}

		/// <summary>
		/// Same reset-then-read pattern as the other classes; the order of the resets has no effect
		/// because the stream is read only after all of them.
		/// </summary>
		public void MergeFrom(pb::CodedInputStream input)
		{
			Gold = 0L;
			RedDiamond = 0L;
			Liveness = 0L;
			for (int i = 0; i < ItemRewards.Count; i++)
			{
				MessagePool.Instance.Recycle(ItemRewards[i]);
			}
			ItemRewards.Clear();
			RpcId = 0;
			Error = 0;
			Message = "";
			ActorId = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						Gold = input.ReadInt64();
						break;
					case 16:
						RedDiamond = input.ReadInt64();
						break;
					case 24:
						Liveness = input.ReadInt64();
						break;
					// Each occurrence of tag 34 adds one ItemInfo parsed through ItemInfo.Parser.
					case 34:
						ItemRewards.AddEntriesFrom(input, _repeated_itemRewards_codec);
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
