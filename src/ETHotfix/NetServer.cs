/*
 * Defines six protobuf message classes that are read from and written to the wire by hand. Each
 * class pairs its own body fields with the same four fields, RpcId, Error, Message and ActorId, at
 * field numbers 90 to 93. Instances come from each class's static Parser, whose factory takes them
 * from MessagePool.Instance instead of constructing them. WriteTo and CalculateSize must agree
 * byte for byte, because a caller that sizes a buffer with one and fills it with the other relies
 * on both matching. MergeFrom first resets every field and recycles any repeated child messages,
 * then reads tags until the input ends, so a pooled instance never carries values from an earlier
 * use.
 */
using ETModel;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	/// <summary>
	/// Carries Index, Day, Gold, RedDiamond and a list of ItemInfo entries as fields 1 to 5, on top
	/// of the shared fields.
	/// </summary>
	[ETModel.Message(17042)]
	public class Actor_GetUserFirstChargeReward : Google.Protobuf.IMessage, IActorMessage, IMessage
	{
		/// <summary>
		/// The factory casts whatever MessagePool.Instance.Fetch returns for this type, so parsing
		/// through Parser reuses pooled objects; the reset at the top of MergeFrom is what makes
		/// that reuse correct.
		/// </summary>
		private static readonly MessageParser<Actor_GetUserFirstChargeReward> _parser = new MessageParser<Actor_GetUserFirstChargeReward>(() => (Actor_GetUserFirstChargeReward)MessagePool.Instance.Fetch(typeof(Actor_GetUserFirstChargeReward)));
		public static MessageParser<Actor_GetUserFirstChargeReward> Parser { get { return _parser; } }

		/// <summary>
		/// RpcId, Error, Message and ActorId are wire fields 90, 91, 92 and 93. At those numbers
		/// the tag no longer fits in one byte, so these fields are written as two raw bytes and
		/// sized with 2 instead of 1.
		/// </summary>
		private int rpcId_;
		public int RpcId { get { return rpcId_; } set { rpcId_ = value; } }

		private int error_;
		public int Error { get { return error_; } set { error_ = value; } }

		/// <summary>
		/// Starts as the empty string so that WriteTo and CalculateSize can test Message.Length
		/// without a null check; an empty string is never written.
		/// </summary>
		private string message_ = "";
		/// <summary>
		/// ProtoPreconditions.CheckNotNull throws on null, so the property can never make Message
		/// null.
		/// </summary>
		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }

		private long actorId_;
		public long ActorId { get { return actorId_; } set { actorId_ = value; } }

		private int index_;
		public int Index { get { return index_; } set { index_ = value; } }

		private int day_;
		public int Day { get { return day_; } set { day_ = value; } }

		private long gold_;
		public long Gold { get { return gold_; } set { gold_ = value; } }

		private long redDiamond_;
		public long RedDiamond { get { return redDiamond_; } set { redDiamond_ = value; } }

		/// <summary>
		/// Tag 42 is field 5 with wire type 2 (5 &lt;&lt; 3 | 2). Each ItemInfo is written as that
		/// tag, then its length, then its own bytes, and the same codec is used to write, size and
		/// read the list.
		/// </summary>
		private static readonly FieldCodec<ItemInfo> _repeated_items_codec = FieldCodec.ForMessage(42, ItemInfo.Parser);
		private RepeatedField<ItemInfo> items_ = new RepeatedField<ItemInfo>();
		/// <summary>
		/// The setter swaps in a different list object; the codec calls and the recycle loop in
		/// MergeFrom then act on whichever list is current.
		/// </summary>
		public RepeatedField<ItemInfo> Items { get { return items_; } set { items_ = value; } }

		/// <summary>
		/// Writes each scalar only when it differs from its default, as proto3 does, so an
		/// all-default message produces zero bytes; the reset in MergeFrom restores the omitted
		/// zeros on the reading side.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (Index != 0)
			{
				// Raw tag 8 is field 1 with the varint wire type (1 << 3 | 0). For example, Index
				// = 5 is written as the two bytes 8 and 5.
				output.WriteRawTag(8);
				output.WriteInt32(Index);
			}
			if (Day != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Day);
			}
			if (Gold != 0L)
			{
				// Int64 values also use the varint wire type; Gold is field 3, so its tag is 3 <<
				// 3 = 24.
				output.WriteRawTag(24);
				output.WriteInt64(Gold);
			}
			if (RedDiamond != 0L)
			{
				output.WriteRawTag(32);
				output.WriteInt64(RedDiamond);
			}
			// Writes one tag-42 entry per item and nothing for an empty list, so no separate
			// emptiness check is needed.
			items_.WriteTo(output, _repeated_items_codec);
			if (RpcId != 0)
			{
				// The bytes 208, 5 are the varint form of tag 720 (field 90, varint): 720 & 127 =
				// 80, plus the continuation bit gives 208, and 720 >> 7 = 5. RpcId = 300 therefore
				// takes 208, 5, 172, 2, which is four bytes.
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
		/// Adds up the same fields that WriteTo emits, under the same non-default conditions. The
		/// order of the sums differs from the write order, which does not change the total, but
		/// every condition and tag width must match or the written length will differ from this
		/// one.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0)
			{
				// The 2 counts the two tag bytes. A negative int32 is written as a sign-extended
				// ten-byte varint, so RpcId = -1 adds 2 + 10 = 12.
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0)
			{
				// ComputeStringSize counts the length prefix as well as the UTF-8 bytes, so a
				// three-character ASCII Message adds 2 + 1 + 3 = 6.
				size += 2 + CodedOutputStream.ComputeStringSize(Message);
			}
			if (ActorId != 0L)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (Index != 0)
			{
				// The 1 counts the one-byte tag used by fields 1 to 15. Index = 5 adds 1 + 1 = 2,
				// matching the two bytes WriteTo emits.
				size += 1 + CodedOutputStream.ComputeInt32Size(Index);
			}
			if (Day != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Day);
			}
			if (Gold != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Gold);
			}
			if (RedDiamond != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(RedDiamond);
			}
			// Covers each item's tag, length prefix and body; an empty list adds 0.
			size += items_.CalculateSize(_repeated_items_codec);
			return size;
		}

		/// <summary>
		/// Resets every field before reading instead of merging into the current values. On a
		/// recycled instance the result holds only what the stream carries, and any field missing
		/// from the stream stays at its default.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			index_ = 0;
			day_ = 0;
			gold_ = 0L;
			redDiamond_ = 0L;
			// Hands the old ItemInfo children back to MessagePool.Instance before Clear drops this
			// list's references to them.
			for (int i = 0; i < items_.Count; i++)
			{
				MessagePool.Instance.Recycle(items_[i]);
			}
			items_.Clear();
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			actorId_ = 0L;
			uint tag;
			// ReadTag returns 0 at the end of the input, which ends the loop; an empty stream
			// leaves the message fully reset.
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					// Tags this class does not know are skipped rather than stored, so writing the
					// message out again drops them.
					default:
						input.SkipLastField();
						break;
					case 8:
						Index = input.ReadInt32();
						break;
					case 16:
						Day = input.ReadInt32();
						break;
					case 24:
						Gold = input.ReadInt64();
						break;
					case 32:
						RedDiamond = input.ReadInt64();
						break;
					// AddEntriesFrom appends the entry that follows the tag. Because the list was
					// cleared above, a stream with three tag-42 entries yields exactly three
					// items.
					case 42:
						items_.AddEntriesFrom(input, _repeated_items_codec);
						break;
					// The values 720, 728, 738 and 744 are the single-number forms of the two raw
					// bytes WriteTo uses for fields 90 to 93. 738 ends in 2 because Message is
					// length-delimited.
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

	/// <summary>
	/// Carries only the four shared fields, so its write, size and read logic touch field numbers
	/// 90 to 93 alone, and an all-default instance is zero bytes long.
	/// </summary>
	[ETModel.Message(17043)]
	public class Actor_GetLoginReward : Google.Protobuf.IMessage, IActorMessage, IMessage
	{
		private static readonly MessageParser<Actor_GetLoginReward> _parser = new MessageParser<Actor_GetLoginReward>(() => (Actor_GetLoginReward)MessagePool.Instance.Fetch(typeof(Actor_GetLoginReward)));
		public static MessageParser<Actor_GetLoginReward> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId { get { return rpcId_; } set { rpcId_ = value; } }

		private int error_;
		public int Error { get { return error_; } set { error_ = value; } }

		private string message_ = "";
		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }

		private long actorId_;
		public long ActorId { get { return actorId_; } set { actorId_ = value; } }

		/// <summary>
		/// Fields go on the wire in the order RpcId, Error, Message, ActorId. The reader switches
		/// on each tag, so a stream in another order is read the same way.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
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
			if (ActorId != 0L)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return size;
		}

		/// <summary>
		/// With no repeated field there is nothing to recycle; resetting the four fields is all
		/// that keeps stale values out of a pooled instance.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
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

	/// <summary>
	/// Carries TodayOnlineTime, FullDayOnlineTimeCount and a list of OnlineRewardData as fields 1
	/// to 3, on top of the shared fields.
	/// </summary>
	[ETModel.Message(17044)]
	public class Actor_OnlineRewardData : Google.Protobuf.IMessage, IActorMessage, IMessage
	{
		private static readonly MessageParser<Actor_OnlineRewardData> _parser = new MessageParser<Actor_OnlineRewardData>(() => (Actor_OnlineRewardData)MessagePool.Instance.Fetch(typeof(Actor_OnlineRewardData)));
		public static MessageParser<Actor_OnlineRewardData> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId { get { return rpcId_; } set { rpcId_ = value; } }

		private int error_;
		public int Error { get { return error_; } set { error_ = value; } }

		private string message_ = "";
		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }

		private long actorId_;
		public long ActorId { get { return actorId_; } set { actorId_ = value; } }

		private int todayOnlineTime_;
		public int TodayOnlineTime { get { return todayOnlineTime_; } set { todayOnlineTime_ = value; } }

		private int fullDayOnlineTimeCount_;
		public int FullDayOnlineTimeCount { get { return fullDayOnlineTimeCount_; } set { fullDayOnlineTimeCount_ = value; } }

		/// <summary>
		/// Tag 26 is field 3 with wire type 2 (3 &lt;&lt; 3 | 2); each OnlineRewardData entry is
		/// preceded by its own length.
		/// </summary>
		private static readonly FieldCodec<OnlineRewardData> _repeated_rewardDatas_codec = FieldCodec.ForMessage(26, OnlineRewardData.Parser);
		private RepeatedField<OnlineRewardData> rewardDatas_ = new RepeatedField<OnlineRewardData>();
		public RepeatedField<OnlineRewardData> RewardDatas { get { return rewardDatas_; } set { rewardDatas_ = value; } }

		public void WriteTo(CodedOutputStream output)
		{
			if (TodayOnlineTime != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(TodayOnlineTime);
			}
			if (FullDayOnlineTimeCount != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(FullDayOnlineTimeCount);
			}
			// Written between the scalar body fields and the shared fields, following field-number
			// order; an empty list emits nothing.
			rewardDatas_.WriteTo(output, _repeated_rewardDatas_codec);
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
			if (ActorId != 0L)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (TodayOnlineTime != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(TodayOnlineTime);
			}
			if (FullDayOnlineTimeCount != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(FullDayOnlineTimeCount);
			}
			size += rewardDatas_.CalculateSize(_repeated_rewardDatas_codec);
			return size;
		}

		/// <summary>
		/// Resets the two counters, hands the previous OnlineRewardData children to
		/// MessagePool.Instance, clears the list and resets the shared fields, all before parsing
		/// begins.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			todayOnlineTime_ = 0;
			fullDayOnlineTimeCount_ = 0;
			for (int i = 0; i < rewardDatas_.Count; i++)
			{
				MessagePool.Instance.Recycle(rewardDatas_[i]);
			}
			rewardDatas_.Clear();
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
						TodayOnlineTime = input.ReadInt32();
						break;
					case 16:
						FullDayOnlineTimeCount = input.ReadInt32();
						break;
					case 26:
						// Each tag-26 occurrence adds one entry, and repeated occurrences
						// accumulate in stream order.
						rewardDatas_.AddEntriesFrom(input, _repeated_rewardDatas_codec);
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
	
	
	/// <summary>
	/// Carries Type and Index as fields 1 and 2 and a list of ItemInfo rewards as field 3.
	/// </summary>
	[ETModel.Message(17045)]
	public class Actor_GetOnlineReward : Google.Protobuf.IMessage, IActorMessage, IMessage
	{
		private static readonly MessageParser<Actor_GetOnlineReward> _parser = new MessageParser<Actor_GetOnlineReward>(() => (Actor_GetOnlineReward)MessagePool.Instance.Fetch(typeof(Actor_GetOnlineReward)));
		public static MessageParser<Actor_GetOnlineReward> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId { get { return rpcId_; } set { rpcId_ = value; } }

		private int error_;
		public int Error { get { return error_; } set { error_ = value; } }

		private string message_ = "";
		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }

		private long actorId_;
		public long ActorId { get { return actorId_; } set { actorId_ = value; } }

		private int type_;
		public int Type { get { return type_; } set { type_ = value; } }

		private int index_;
		public int Index { get { return index_; } set { index_ = value; } }

		/// <summary>
		/// Actor_GetUserFirstChargeReward keeps its ItemInfo list at field 5 under tag 42, but here
		/// the list is field 3 under tag 26. Tags belong to each message, and this one must match
		/// the tag the sender used for this field.
		/// </summary>
		private static readonly FieldCodec<ItemInfo> _repeated_rewards_codec = FieldCodec.ForMessage(26, ItemInfo.Parser);
		private RepeatedField<ItemInfo> rewards_ = new RepeatedField<ItemInfo>();
		public RepeatedField<ItemInfo> Rewards { get { return rewards_; } set { rewards_ = value; } }

		public void WriteTo(CodedOutputStream output)
		{
			if (Type != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(Type);
			}
			if (Index != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Index);
			}
			rewards_.WriteTo(output, _repeated_rewards_codec);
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
			if (ActorId != 0L)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (Type != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Type);
			}
			if (Index != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Index);
			}
			size += rewards_.CalculateSize(_repeated_rewards_codec);
			return size;
		}

		/// <summary>
		/// Rewards are recycled and cleared before parsing, so entries from an earlier use of this
		/// instance cannot mix with the newly read ones.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			type_ = 0;
			index_ = 0;
			for (int i = 0; i < rewards_.Count; i++)
			{
				MessagePool.Instance.Recycle(rewards_[i]);
			}
			rewards_.Clear();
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
						Type = input.ReadInt32();
						break;
					case 16:
						Index = input.ReadInt32();
						break;
					case 26:
						rewards_.AddEntriesFrom(input, _repeated_rewards_codec);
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
	
	/// <summary>
	/// Carries two bool flags, BuyState and CanGet, together with int32 and int64 values as fields
	/// 1 to 6; it has no repeated field.
	/// </summary>
	[ETModel.Message(17046)]
	public class Actor_GetUserZhaoCaiInfo : Google.Protobuf.IMessage, IActorMessage, IMessage
	{
		private static readonly MessageParser<Actor_GetUserZhaoCaiInfo> _parser = new MessageParser<Actor_GetUserZhaoCaiInfo>(() => (Actor_GetUserZhaoCaiInfo)MessagePool.Instance.Fetch(typeof(Actor_GetUserZhaoCaiInfo)));
		public static MessageParser<Actor_GetUserZhaoCaiInfo> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId { get { return rpcId_; } set { rpcId_ = value; } }

		private int error_;
		public int Error { get { return error_; } set { error_ = value; } }

		private string message_ = "";
		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }

		private long actorId_;
		public long ActorId { get { return actorId_; } set { actorId_ = value; } }

		private bool buyState_;
		public bool BuyState { get { return buyState_; } set { buyState_ = value; } }

		private int zhaoCaiValue_;
		public int ZhaoCaiValue { get { return zhaoCaiValue_; } set { zhaoCaiValue_ = value; } }

		private int costZhaoCaiValue_;
		public int CostZhaoCaiValue { get { return costZhaoCaiValue_; } set { costZhaoCaiValue_ = value; } }

		private long gold_;
		public long Gold { get { return gold_; } set { gold_ = value; } }

		private bool canGet_;
		public bool CanGet { get { return canGet_; } set { canGet_ = value; } }

		private int getSurplusTime_;
		public int GetSurplusTime { get { return getSurplusTime_; } set { getSurplusTime_ = value; } }

		public void WriteTo(CodedOutputStream output)
		{
			// A bool is written only when it is true, as the single varint byte 1 after tag 8.
			// False is the default and is left out.
			if (BuyState)
			{
				output.WriteRawTag(8);
				output.WriteBool(BuyState);
			}
			if (ZhaoCaiValue != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(ZhaoCaiValue);
			}
			if (CostZhaoCaiValue != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(CostZhaoCaiValue);
			}
			if (Gold != 0L)
			{
				output.WriteRawTag(32);
				output.WriteInt64(Gold);
			}
			if (CanGet)
			{
				output.WriteRawTag(40);
				output.WriteBool(CanGet);
			}
			if (GetSurplusTime != 0)
			{
				output.WriteRawTag(48);
				output.WriteInt32(GetSurplusTime);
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
			if (ActorId != 0L)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			// One tag byte plus one value byte: a true bool always takes exactly two bytes, so no
			// Compute call is needed.
			if (BuyState)
			{
				size += 1 + 1;
			}
			if (ZhaoCaiValue != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(ZhaoCaiValue);
			}
			if (CostZhaoCaiValue != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(CostZhaoCaiValue);
			}
			if (Gold != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Gold);
			}
			if (CanGet)
			{
				size += 1 + 1;
			}
			if (GetSurplusTime != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(GetSurplusTime);
			}
			return size;
		}

		/// <summary>
		/// Both flags are reset to false before reading, so a flag absent from the stream reads as
		/// false, even on a reused instance.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			buyState_ = false;
			zhaoCaiValue_ = 0;
			costZhaoCaiValue_ = 0;
			gold_ = 0L;
			canGet_ = false;
			getSurplusTime_ = 0;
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
						BuyState = input.ReadBool();
						break;
					case 16:
						ZhaoCaiValue = input.ReadInt32();
						break;
					case 24:
						CostZhaoCaiValue = input.ReadInt32();
						break;
					case 32:
						Gold = input.ReadInt64();
						break;
					case 40:
						CanGet = input.ReadBool();
						break;
					case 48:
						GetSurplusTime = input.ReadInt32();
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
	
	/// <summary>
	/// Carries a single Gold value as field 1, besides the shared fields.
	/// </summary>
	[ETModel.Message(17047)]
	public class Actor_GetZhaoCaiReward : Google.Protobuf.IMessage, IActorMessage, IMessage
	{
		private static readonly MessageParser<Actor_GetZhaoCaiReward> _parser = new MessageParser<Actor_GetZhaoCaiReward>(() => (Actor_GetZhaoCaiReward)MessagePool.Instance.Fetch(typeof(Actor_GetZhaoCaiReward)));
		public static MessageParser<Actor_GetZhaoCaiReward> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId { get { return rpcId_; } set { rpcId_ = value; } }

		private int error_;
		public int Error { get { return error_; } set { error_ = value; } }

		private string message_ = "";
		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }

		private long actorId_;
		public long ActorId { get { return actorId_; } set { actorId_ = value; } }

		private long gold_;
		public long Gold { get { return gold_; } set { gold_ = value; } }

		public void WriteTo(CodedOutputStream output)
		{
			// Gold uses tag 8 here because it is field 1 in this message, while in
			// Actor_GetUserFirstChargeReward Gold is field 3 under tag 24.
			if (Gold != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(Gold);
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
			if (ActorId != 0L)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (Gold != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Gold);
			}
			return size;
		}

		/// <summary>
		/// Gold and the shared fields return to zero or empty before the tag loop starts, and
		/// unknown tags are skipped rather than kept.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			gold_ = 0L;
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
						Gold = input.ReadInt64();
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
