// Bag, item use and exchange: sent empty or with the request fields, answered with the same class.
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	/// <summary>
	/// Bag contents as a list of ItemInfo. It ends with the four fields each actor message in these
	/// files shares: RpcId, Error, Message and ActorId at field numbers 90 to 93.
	/// </summary>
	[ETModel.Message(ItemsOpcode.Actor_BagInfo)]
	public class Actor_BagInfo : Google.Protobuf.IMessage, IActorMessage
	{
		/// <summary>
		/// Instances come from MessagePool.Instance.Fetch. MergeFrom clears every field, the list
		/// included, before reading, so the object holds only what the current input carries.
		/// </summary>
		private static readonly MessageParser<Actor_BagInfo> _parser = new MessageParser<Actor_BagInfo>(() => (Actor_BagInfo)MessagePool.Instance.Fetch(typeof(Actor_BagInfo)));
		public static MessageParser<Actor_BagInfo> Parser { get { return _parser; } }

		/// <summary>
		/// Codec for field 1 as length-delimited messages: tag 10 = (1 &lt;&lt; 3) | 2. Each
		/// element is parsed through ItemInfo.Parser.
		/// </summary>
		private static readonly FieldCodec<ItemInfo> _repeated_items_codec = FieldCodec.ForMessage(10u, ItemInfo.Parser);
		/// <summary>
		/// Starts as an empty list rather than null, because WriteTo, CalculateSize and MergeFrom
		/// call into it without a null check.
		/// </summary>
		public RepeatedField<ItemInfo> Items { get; set; } = new RepeatedField<ItemInfo>();
		public int RpcId { get; set; }
		public int Error { get; set; }
		private string message_ = "";
		/// <summary>
		/// Null is rejected with ArgumentNullException. The empty string is the unset value and is
		/// left off the wire.
		/// </summary>
		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }
		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			// Writes one tag-10, length-prefixed record per item, in list order. An empty list
			// writes nothing.
			Items.WriteTo(output, _repeated_items_codec);
			if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
			// 216, 5 is the varint of 728 = (91 << 3) | 0, so Error is field 91. The tags for
			// fields 90, 92 and 93 follow the same pattern: 208, 226 and 232, each with a second
			// byte of 5.
			if (Error != 0) { output.WriteRawTag(216, 5); output.WriteInt32(Error); }
			// 226, 5 encodes 738 = (92 << 3) | 2, the length-delimited wire type a string needs.
			if (Message.Length != 0) { output.WriteRawTag(226, 5); output.WriteString(Message); }
			if (ActorId != 0) { output.WriteRawTag(232, 5); output.WriteInt64(ActorId); }
		}

		public int CalculateSize()
		{
			int size = 0;
			// Adds, for each element, one tag byte, its length prefix and its own size. For
			// example, two items of 5 bytes each add 2 × (1 + 1 + 5) = 14.
			size += Items.CalculateSize(_repeated_items_codec);
			if (RpcId != 0) size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			if (Error != 0) size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			// ComputeStringSize covers the length prefix and the UTF-8 bytes. With the two-byte
			// tag, "ok" costs 2 + 1 + 2 = 5.
			if (Message.Length != 0) size += 2 + CodedOutputStream.ComputeStringSize(Message);
			if (ActorId != 0) size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// The old elements go back to the pool before Clear drops the references to them. With
			// the two lines swapped, there would be nothing left to recycle.
			for (int i = 0; i < Items.Count; i++) MessagePool.Instance.Recycle(Items[i]);
			Items.Clear();
			RpcId = 0;
			Error = 0;
			Message = "";
			ActorId = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					// AddEntriesFrom appends. Tag 10 may occur many times, and each occurrence
					// adds one item in input order.
					case 10: Items.AddEntriesFrom(input, _repeated_items_codec); break;
					case 720: RpcId = input.ReadInt32(); break;
					case 728: Error = input.ReadInt32(); break;
					case 738: Message = input.ReadString(); break;
					// 744 = (93 << 3) | 0 is the varint tag for the int64 ActorId.
					case 744: ActorId = input.ReadInt64(); break;
					default: input.SkipLastField(); break;
				}
			}
		}
	}

	/// <summary>
	/// Item use: ItemId, Num and Value are int64 varints at fields 1 to 3, followed by the shared
	/// fields 90 to 93.
	/// </summary>
	[ETModel.Message(ItemsOpcode.Actor_UseItem)]
	public class Actor_UseItem : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<Actor_UseItem> _parser = new MessageParser<Actor_UseItem>(() => (Actor_UseItem)MessagePool.Instance.Fetch(typeof(Actor_UseItem)));
		public static MessageParser<Actor_UseItem> Parser { get { return _parser; } }

		public long ItemId { get; set; }
		public long Num { get; set; }
		public long Value { get; set; }
		public int RpcId { get; set; }
		public int Error { get; set; }
		private string message_ = "";
		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }
		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			if (ItemId != 0) { output.WriteRawTag(8); output.WriteInt64(ItemId); }
			if (Num != 0) { output.WriteRawTag(16); output.WriteInt64(Num); }
			// Tags 8, 16 and 24 are fields 1, 2 and 3 with wire type 0. A zero in any of them is
			// omitted and reads back as 0.
			if (Value != 0) { output.WriteRawTag(24); output.WriteInt64(Value); }
			if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
			if (Error != 0) { output.WriteRawTag(216, 5); output.WriteInt32(Error); }
			if (Message.Length != 0) { output.WriteRawTag(226, 5); output.WriteString(Message); }
			if (ActorId != 0) { output.WriteRawTag(232, 5); output.WriteInt64(ActorId); }
		}

		public int CalculateSize()
		{
			int size = 0;
			// Fields 1 to 15 need a single tag byte. ComputeInt64Size gives 1 byte for 0 to 127, 2
			// for 128 to 16383, and 10 for any negative value.
			if (ItemId != 0) size += 1 + CodedOutputStream.ComputeInt64Size(ItemId);
			if (Num != 0) size += 1 + CodedOutputStream.ComputeInt64Size(Num);
			if (Value != 0) size += 1 + CodedOutputStream.ComputeInt64Size(Value);
			if (RpcId != 0) size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			if (Error != 0) size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			if (Message.Length != 0) size += 2 + CodedOutputStream.ComputeStringSize(Message);
			if (ActorId != 0) size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			ItemId = 0;
			Num = 0;
			Value = 0;
			RpcId = 0;
			Error = 0;
			Message = "";
			ActorId = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8: ItemId = input.ReadInt64(); break;
					case 16: Num = input.ReadInt64(); break;
					case 24: Value = input.ReadInt64(); break;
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
	/// Same wire layout as Actor_BagInfo, with ExchangeInfo elements in field 1 instead of
	/// ItemInfo.
	/// </summary>
	[ETModel.Message(ItemsOpcode.Actor_ExchangeInfo)]
	public class Actor_ExchangeInfo : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<Actor_ExchangeInfo> _parser = new MessageParser<Actor_ExchangeInfo>(() => (Actor_ExchangeInfo)MessagePool.Instance.Fetch(typeof(Actor_ExchangeInfo)));
		public static MessageParser<Actor_ExchangeInfo> Parser { get { return _parser; } }

		/// <summary>
		/// Tag 10 again, so each ExchangeInfo is a length-delimited record parsed through
		/// ExchangeInfo.Parser.
		/// </summary>
		private static readonly FieldCodec<ExchangeInfo> _repeated_exchangeInfos_codec = FieldCodec.ForMessage(10u, ExchangeInfo.Parser);
		public RepeatedField<ExchangeInfo> ExchangeInfos { get; set; } = new RepeatedField<ExchangeInfo>();
		public int RpcId { get; set; }
		public int Error { get; set; }
		private string message_ = "";
		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }
		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			ExchangeInfos.WriteTo(output, _repeated_exchangeInfos_codec);
			if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
			if (Error != 0) { output.WriteRawTag(216, 5); output.WriteInt32(Error); }
			if (Message.Length != 0) { output.WriteRawTag(226, 5); output.WriteString(Message); }
			if (ActorId != 0) { output.WriteRawTag(232, 5); output.WriteInt64(ActorId); }
		}

		public int CalculateSize()
		{
			int size = 0;
			size += ExchangeInfos.CalculateSize(_repeated_exchangeInfos_codec);
			if (RpcId != 0) size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			if (Error != 0) size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			if (Message.Length != 0) size += 2 + CodedOutputStream.ComputeStringSize(Message);
			if (ActorId != 0) size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// The previous ExchangeInfo entries are handed to the pool before the list is emptied
			// for the new read.
			for (int i = 0; i < ExchangeInfos.Count; i++) MessagePool.Instance.Recycle(ExchangeInfos[i]);
			ExchangeInfos.Clear();
			RpcId = 0;
			Error = 0;
			Message = "";
			ActorId = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 10: ExchangeInfos.AddEntriesFrom(input, _repeated_exchangeInfos_codec); break;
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
	/// Exchange message with ExchangeId (int64, field 1), ExchangeNum (int32, field 2) and an
	/// optional nested ItemInfo at field 3.
	/// </summary>
	[ETModel.Message(ItemsOpcode.Actor_ExchangeItem)]
	public class Actor_ExchangeItem : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<Actor_ExchangeItem> _parser = new MessageParser<Actor_ExchangeItem>(() => (Actor_ExchangeItem)MessagePool.Instance.Fetch(typeof(Actor_ExchangeItem)));
		public static MessageParser<Actor_ExchangeItem> Parser { get { return _parser; } }

		public long ExchangeId { get; set; }
		public int ExchangeNum { get; set; }
		public ItemInfo ItemInfo { get; set; }
		public int RpcId { get; set; }
		public int Error { get; set; }
		private string message_ = "";
		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }
		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			if (ExchangeId != 0) { output.WriteRawTag(8); output.WriteInt64(ExchangeId); }
			if (ExchangeNum != 0) { output.WriteRawTag(16); output.WriteInt32(ExchangeNum); }
			// Null means absent. A non-null ItemInfo is written with tag 26 = (3 << 3) | 2 and a
			// length prefix, even when all of its own fields are defaults.
			if (ItemInfo != null) { output.WriteRawTag(26); output.WriteMessage(ItemInfo); }
			if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
			if (Error != 0) { output.WriteRawTag(216, 5); output.WriteInt32(Error); }
			if (Message.Length != 0) { output.WriteRawTag(226, 5); output.WriteString(Message); }
			if (ActorId != 0) { output.WriteRawTag(232, 5); output.WriteInt64(ActorId); }
		}

		public int CalculateSize()
		{
			int size = 0;
			if (ExchangeId != 0) size += 1 + CodedOutputStream.ComputeInt64Size(ExchangeId);
			if (ExchangeNum != 0) size += 1 + CodedOutputStream.ComputeInt32Size(ExchangeNum);
			// ComputeMessageSize adds the nested message's CalculateSize to the varint length
			// prefix that precedes it.
			if (ItemInfo != null) size += 1 + CodedOutputStream.ComputeMessageSize(ItemInfo);
			if (RpcId != 0) size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			if (Error != 0) size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			if (Message.Length != 0) size += 2 + CodedOutputStream.ComputeStringSize(Message);
			if (ActorId != 0) size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			ExchangeId = 0;
			ExchangeNum = 0;
			// The previous nested item returns to the pool and the property is set to null, so an
			// input without field 3 reads back with ItemInfo null.
			if (ItemInfo != null) MessagePool.Instance.Recycle(ItemInfo);
			ItemInfo = null;
			RpcId = 0;
			Error = 0;
			Message = "";
			ActorId = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8: ExchangeId = input.ReadInt64(); break;
					case 16: ExchangeNum = input.ReadInt32(); break;
					// A new ItemInfo is created here rather than fetched from the pool. If tag 26
					// appears twice in one input, the second ReadMessage merges into the object
					// built by the first.
					case 26: if (ItemInfo == null) ItemInfo = new ItemInfo(); input.ReadMessage(ItemInfo); break;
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
