/*
 * Describes a new payment order as a protobuf message: a goods id, a pay type, image and pay URLs,
 * an order id, a price held as a double and a channel, plus the shared RpcId, Error, Message and
 * ActorId fields. WriteTo writes each field only when it differs from its default, and
 * CalculateSize counts those same bytes. MergeFrom resets fields, then reads tags until the stream
 * ends, routing each known tag to its property setter.
 */
using ETModel;
using pb = global::Google.Protobuf;

namespace ETHotfix
{
	[MessageAttribute(17039)]
	public class Actor_PayNewOrder: pb::IMessage, IActorMessage, IMessage
	{
		private static readonly pb::MessageParser<Actor_PayNewOrder> _parser = new pb::MessageParser<Actor_PayNewOrder>(() => (Actor_PayNewOrder)MessagePool.Instance.Fetch(typeof(Actor_PayNewOrder)));
		public static pb::MessageParser<Actor_PayNewOrder> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId { get { return rpcId_; } set { rpcId_ = value; } }

		private int error_;
		public int Error { get { return error_; } set { error_ = value; } }

		private string message_ = "";
		public string Message { get { return message_; } set { message_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); } }

		private long actorId_;
		public long ActorId { get { return actorId_; } set { actorId_ = value; } }

		private int goodId_;
		public int GoodId { get { return goodId_; } set { goodId_ = value; } }

		private string payType_ = "";
		/// <summary>
		/// Every string setter rejects null through ProtoPreconditions.CheckNotNull, which throws.
		/// An empty string means unset and is not written.
		/// </summary>
		public string PayType { get { return payType_; } set { payType_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); } }

		private string payImageUrl_ = "";
		public string PayImageUrl { get { return payImageUrl_; } set { payImageUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); } }

		private string payUrl_ = "";
		public string PayUrl { get { return payUrl_; } set { payUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); } }

		private string orderId_ = "";
		public string OrderId { get { return orderId_; } set { orderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); } }

		/// <summary>
		/// Price is a double, written as a fixed 8-byte value rather than as a varint.
		/// </summary>
		private double price_;
		public double Price { get { return price_; } set { price_ = value; } }

		private string channel_ = "";
		public string Channel { get { return channel_; } set { channel_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); } }

		public void WriteTo(pb::CodedOutputStream output)
		{
			if (GoodId != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(GoodId);
			}
			// A string is written only when it is non-empty, as a length prefix followed by its
			// UTF-8 bytes.
			if (PayType.Length != 0)
			{
				output.WriteRawTag(18);
				output.WriteString(PayType);
			}
			if (PayImageUrl.Length != 0)
			{
				output.WriteRawTag(26);
				output.WriteString(PayImageUrl);
			}
			if (PayUrl.Length != 0)
			{
				output.WriteRawTag(34);
				output.WriteString(PayUrl);
			}
			if (OrderId.Length != 0)
			{
				output.WriteRawTag(42);
				output.WriteString(OrderId);
			}
			// Tag 49 is field 6 with wire type 1, the 64-bit fixed encoding used for doubles (6 ×
			// 8 + 1 = 49).
			if (Price != 0D)
			{
				output.WriteRawTag(49);
				output.WriteDouble(Price);
			}
			if (Channel.Length != 0)
			{
				output.WriteRawTag(58);
				output.WriteString(Channel);
			}
			// The shared fields follow the order-specific ones. Their two-byte tags, 208, 5
			// through 232, 5, match the 2 + in CalculateSize.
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
			if (GoodId != 0)
			{
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(GoodId);
			}
			// For a 10-character ASCII pay type, ComputeStringSize gives 1 length byte plus 10, so
			// the field takes 12 bytes with the tag.
			if (PayType.Length != 0)
			{
				size += 1 + pb::CodedOutputStream.ComputeStringSize(PayType);
			}
			if (PayImageUrl.Length != 0)
			{
				size += 1 + pb::CodedOutputStream.ComputeStringSize(PayImageUrl);
			}
			if (PayUrl.Length != 0)
			{
				size += 1 + pb::CodedOutputStream.ComputeStringSize(PayUrl);
			}
			if (OrderId.Length != 0)
			{
				size += 1 + pb::CodedOutputStream.ComputeStringSize(OrderId);
			}
			// A non-zero price takes 1 tag byte plus 8 value bytes, 9 in total, whatever its
			// value.
			if (Price != 0D)
			{
				size += 1 + 8;
			}
			if (Channel.Length != 0)
			{
				size += 1 + pb::CodedOutputStream.ComputeStringSize(Channel);
			}
			return size;
		}

		public void MergeFrom(pb::CodedInputStream input)
		{
			goodId_ = 0;
			payType_ = "";
			payImageUrl_ = "";
			payUrl_ = "";
			orderId_ = "";
			channel_ = "";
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
						GoodId = input.ReadInt32();
						break;
					case 18:
						PayType = input.ReadString();
						break;
					case 26:
						PayImageUrl = input.ReadString();
						break;
					case 34:
						PayUrl = input.ReadString();
						break;
					case 42:
						OrderId = input.ReadString();
						break;
					// Tag 49 reads the 8 bytes back with ReadDouble. A double sent under any other
					// tag falls to the default case and is skipped.
					case 49:
						Price = input.ReadDouble();
						break;
					case 58:
						Channel = input.ReadString();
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
