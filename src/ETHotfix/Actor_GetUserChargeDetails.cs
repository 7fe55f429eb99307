/*
 * Reports a user's charge history as a protobuf message: four int lists for day, week, month and
 * lifetime purchases, total and today's charge amounts, and a list of goods bought today, plus the
 * shared RpcId, Error, Message and ActorId fields. WriteTo emits the lists through static packed
 * codecs and writes each scalar only when it is non-zero, and CalculateSize must count exactly
 * those bytes. MergeFrom clears every list and scalar, then reads tags until the stream ends,
 * appending list entries that arrive in either packed or unpacked form.
 */
using ETModel;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;

namespace ETHotfix
{
	[MessageAttribute(17040)]
	public class Actor_GetUserChargeDetails: pb::IMessage, IActorMessage, IMessage
	{
		private static readonly pb::MessageParser<Actor_GetUserChargeDetails> _parser = new pb::MessageParser<Actor_GetUserChargeDetails>(() => (Actor_GetUserChargeDetails)MessagePool.Instance.Fetch(typeof(Actor_GetUserChargeDetails)));
		public static pb::MessageParser<Actor_GetUserChargeDetails> Parser { get { return _parser; } }

		/// <summary>
		/// Each codec's tag is field number × 8 + 2, the length-delimited wire type, so the lists
		/// are written packed: field 1 gives 10 and field 7 gives 58.
		/// </summary>
		private static readonly pb::FieldCodec<int> _repeated_dayBuyChargeGoods_codec = pb::FieldCodec.ForInt32(10);
		private static readonly pb::FieldCodec<int> _repeated_weekBuyChargeGoods_codec = pb::FieldCodec.ForInt32(18);
		private static readonly pb::FieldCodec<int> _repeated_monthBuyChargeGoods_codec = pb::FieldCodec.ForInt32(26);
		private static readonly pb::FieldCodec<int> _repeated_lifeBuyChargeGoods_codec = pb::FieldCodec.ForInt32(34);
		private static readonly pb::FieldCodec<int> _repeated_todayChargeGoods_codec = pb::FieldCodec.ForInt32(58);

		private int rpcId_;
		public int RpcId { get { return rpcId_; } set { rpcId_ = value; } }

		private int error_;
		public int Error { get { return error_; } set { error_ = value; } }

		private string message_ = "";
		public string Message { get { return message_; } set { message_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); } }

		private long actorId_;
		public long ActorId { get { return actorId_; } set { actorId_ = value; } }

		//日购买数据
		private RepeatedField<int> dayBuyChargeGoods_ = new RepeatedField<int>();
		public RepeatedField<int> DayBuyChargeGoods { get { return dayBuyChargeGoods_; } set { dayBuyChargeGoods_ = value; } }

		//周购买数据
		private RepeatedField<int> weekBuyChargeGoods_ = new RepeatedField<int>();
		public RepeatedField<int> WeekBuyChargeGoods { get { return weekBuyChargeGoods_; } set { weekBuyChargeGoods_ = value; } }

		//月购买数据
		private RepeatedField<int> monthBuyChargeGoods_ = new RepeatedField<int>();
		public RepeatedField<int> MonthBuyChargeGoods { get { return monthBuyChargeGoods_; } set { monthBuyChargeGoods_ = value; } }

		//终生数据
		private RepeatedField<int> lifeBuyChargeGoods_ = new RepeatedField<int>();
		public RepeatedField<int> LifeBuyChargeGoods { get { return lifeBuyChargeGoods_; } set { lifeBuyChargeGoods_ = value; } }

		//购买总额
		private int totalCharge_;
		public int TotalCharge { get { return totalCharge_; } set { totalCharge_ = value; } }

		//今日购买总额
		private int todayTotalCharge_;
		public int TodayTotalCharge { get { return todayTotalCharge_; } set { todayTotalCharge_ = value; } }

		//今日购买记录，存储的是 goodsid
		private RepeatedField<int> todayChargeGoods_ = new RepeatedField<int>();
		public RepeatedField<int> TodayChargeGoods { get { return todayChargeGoods_; } set { todayChargeGoods_ = value; } }

		public void WriteTo(pb::CodedOutputStream output)
		{
			// An empty list writes nothing, so an empty list and an absent field read back the
			// same way.
			dayBuyChargeGoods_.WriteTo(output, _repeated_dayBuyChargeGoods_codec);
			weekBuyChargeGoods_.WriteTo(output, _repeated_weekBuyChargeGoods_codec);
			monthBuyChargeGoods_.WriteTo(output, _repeated_monthBuyChargeGoods_codec);
			lifeBuyChargeGoods_.WriteTo(output, _repeated_lifeBuyChargeGoods_codec);
			// TotalCharge uses tag 40, field 5 as a varint, and TodayTotalCharge uses 48, field 6.
			if (TotalCharge != 0)
			{
				output.WriteRawTag(40);
				output.WriteInt32(TotalCharge);
			}
			if (TodayTotalCharge != 0)
			{
				output.WriteRawTag(48);
				output.WriteInt32(TodayTotalCharge);
			}
			// The today list, field 7, comes after the two scalar totals, which keeps the fields
			// in ascending number order.
			todayChargeGoods_.WriteTo(output, _repeated_todayChargeGoods_codec);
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
			// RepeatedField.CalculateSize already counts the tag and, for a packed list, the
			// length prefix, so no tag byte is added here as it is for the scalars.
			size += dayBuyChargeGoods_.CalculateSize(_repeated_dayBuyChargeGoods_codec);
			size += weekBuyChargeGoods_.CalculateSize(_repeated_weekBuyChargeGoods_codec);
			size += monthBuyChargeGoods_.CalculateSize(_repeated_monthBuyChargeGoods_codec);
			size += lifeBuyChargeGoods_.CalculateSize(_repeated_lifeBuyChargeGoods_codec);
			// Field numbers 5 and 6 fit in a one-byte tag, hence 1 + the varint size. A negative
			// int32 still takes 10 bytes as a varint.
			if (TotalCharge != 0)
			{
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(TotalCharge);
			}
			if (TodayTotalCharge != 0)
			{
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(TodayTotalCharge);
			}
			size += todayChargeGoods_.CalculateSize(_repeated_todayChargeGoods_codec);
			return size;
		}

		public void MergeFrom(pb::CodedInputStream input)
		{
			// Clearing first makes MergeFrom replace the whole content instead of appending to
			// lists left over from an earlier use of the instance.
			dayBuyChargeGoods_.Clear();
			weekBuyChargeGoods_.Clear();
			monthBuyChargeGoods_.Clear();
			lifeBuyChargeGoods_.Clear();
			totalCharge_ = 0;
			todayTotalCharge_ = 0;
			todayChargeGoods_.Clear();
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					// Unknown tags are skipped, so fields this type does not know do not stop the
					// parse.
					default:
						input.SkipLastField();
						break;
					// Tags 8 and 10 both belong to field 1: 8 carries a single unpacked varint
					// entry and 10 carries a packed block. AddEntriesFrom reads either form, so
					// data from a writer that does not pack still loads.
					case 8:
					case 10:
						dayBuyChargeGoods_.AddEntriesFrom(input, _repeated_dayBuyChargeGoods_codec);
						break;
					case 16:
					case 18:
						weekBuyChargeGoods_.AddEntriesFrom(input, _repeated_weekBuyChargeGoods_codec);
						break;
					case 24:
					case 26:
						monthBuyChargeGoods_.AddEntriesFrom(input, _repeated_monthBuyChargeGoods_codec);
						break;
					case 32:
					case 34:
						lifeBuyChargeGoods_.AddEntriesFrom(input, _repeated_lifeBuyChargeGoods_codec);
						break;
					// If tag 40 appears twice, the later value overwrites the earlier one.
					case 40:
						TotalCharge = input.ReadInt32();
						break;
					case 48:
						TodayTotalCharge = input.ReadInt32();
						break;
					case 56:
					case 58:
						todayChargeGoods_.AddEntriesFrom(input, _repeated_todayChargeGoods_codec);
						break;
					// Tags 720 to 744 are the shared fields 90 to 93, read from two-byte tags such
					// as 208, 5.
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
