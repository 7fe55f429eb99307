// Server configuration: shop addresses, VIP levels and monster configs.
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	[ETModel.Message(MeldaVexOpcode.Actor_GetServerConfig)]
	public class Actor_GetServerConfig : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<Actor_GetServerConfig> _parser = new MessageParser<Actor_GetServerConfig>(() => (Actor_GetServerConfig)MessagePool.Instance.Fetch(typeof(Actor_GetServerConfig)));
		public static MessageParser<Actor_GetServerConfig> Parser { get { return _parser; } }

		private string gameId_ = "";
		/// <summary>
		/// GameId, ListAddress and OrderAddress are left off the wire when empty, so a receiver
		/// cannot tell an empty string from an absent one.
		/// </summary>
		public string GameId { get { return gameId_; } set { gameId_ = ProtoPreconditions.CheckNotNull(value, "value"); } }
		private string listAddress_ = "";
		public string ListAddress { get { return listAddress_; } set { listAddress_ = ProtoPreconditions.CheckNotNull(value, "value"); } }
		private string orderAddress_ = "";
		public string OrderAddress { get { return orderAddress_; } set { orderAddress_ = ProtoPreconditions.CheckNotNull(value, "value"); } }
		/// <summary>
		/// Tag 34 is field 4 with wire type 2 (length-delimited). Each VipData is written as its
		/// own tag, a length from its CalculateSize, and its bytes, so an empty list writes
		/// nothing.
		/// </summary>
		private static readonly FieldCodec<VipData> _repeated_vipInfo_codec = FieldCodec.ForMessage(34u, VipData.Parser);
		public RepeatedField<VipData> VipInfo { get; set; } = new RepeatedField<VipData>();
		/// <summary>
		/// Tag 42 is field 5, also length-delimited. Since MonsterConfigData encodes to zero bytes,
		/// each entry costs exactly two bytes: the tag and a zero length.
		/// </summary>
		private static readonly FieldCodec<MonsterConfigData> _repeated_monsterInfos_codec = FieldCodec.ForMessage(42u, MonsterConfigData.Parser);
		public RepeatedField<MonsterConfigData> MonsterInfos { get; set; } = new RepeatedField<MonsterConfigData>();
		public int RpcId { get; set; }
		public int Error { get; set; }
		private string message_ = "";
		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }
		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			if (GameId.Length != 0) { output.WriteRawTag(10); output.WriteString(GameId); }
			if (ListAddress.Length != 0) { output.WriteRawTag(18); output.WriteString(ListAddress); }
			if (OrderAddress.Length != 0) { output.WriteRawTag(26); output.WriteString(OrderAddress); }
			// Repeated fields write through their codecs in list order; these calls sit between
			// fields 3 and 90, so the output keeps field numbers ascending.
			VipInfo.WriteTo(output, _repeated_vipInfo_codec);
			MonsterInfos.WriteTo(output, _repeated_monsterInfos_codec);
			if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
			if (Error != 0) { output.WriteRawTag(216, 5); output.WriteInt32(Error); }
			if (Message.Length != 0) { output.WriteRawTag(226, 5); output.WriteString(Message); }
			if (ActorId != 0) { output.WriteRawTag(232, 5); output.WriteInt64(ActorId); }
		}

		public int CalculateSize()
		{
			int size = 0;
			if (GameId.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(GameId);
			if (ListAddress.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(ListAddress);
			if (OrderAddress.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(OrderAddress);
			// The repeated sizes include a tag and a length prefix per element, so this sum must
			// stay in step with WriteTo. Two VipData of 5 bytes each add 2 * (1 + 1 + 5) = 14.
			size += VipInfo.CalculateSize(_repeated_vipInfo_codec);
			size += MonsterInfos.CalculateSize(_repeated_monsterInfos_codec);
			if (RpcId != 0) size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			if (Error != 0) size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			if (Message.Length != 0) size += 2 + CodedOutputStream.ComputeStringSize(Message);
			if (ActorId != 0) size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			GameId = "";
			ListAddress = "";
			OrderAddress = "";
			// Elements are handed back to MessagePool before the list is cleared, since
			// AddEntriesFrom below fills it with freshly fetched instances; reading into a list
			// that still held old entries would append to them.
			for (int i = 0; i < VipInfo.Count; i++) MessagePool.Instance.Recycle(VipInfo[i]);
			VipInfo.Clear();
			for (int i = 0; i < MonsterInfos.Count; i++) MessagePool.Instance.Recycle(MonsterInfos[i]);
			MonsterInfos.Clear();
			RpcId = 0;
			Error = 0;
			Message = "";
			ActorId = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 10: GameId = input.ReadString(); break;
					case 18: ListAddress = input.ReadString(); break;
					case 26: OrderAddress = input.ReadString(); break;
					// AddEntriesFrom reads one length-delimited element per occurrence of the tag
					// and appends it, so repeated tag-34 entries accumulate in arrival order.
					case 34: VipInfo.AddEntriesFrom(input, _repeated_vipInfo_codec); break;
					case 42: MonsterInfos.AddEntriesFrom(input, _repeated_monsterInfos_codec); break;
					case 720: RpcId = input.ReadInt32(); break;
					case 728: Error = input.ReadInt32(); break;
					case 738: Message = input.ReadString(); break;
					case 744: ActorId = input.ReadInt64(); break;
					// Unknown tags are skipped rather than rejected, so a peer that sends extra
					// fields still decodes here; ReadTag returning 0 ends the loop at the end of
					// input.
					default: input.SkipLastField(); break;
				}
			}
		}
	}

	/// <summary>
	/// VipData implements only IMessage, not IActorMessage, so it is a nested record with no RpcId,
	/// Error or ActorId.
	/// </summary>
	[ETModel.Message(CommonModelOpcode.VipData)]
	public class VipData : Google.Protobuf.IMessage
	{
		private static readonly MessageParser<VipData> _parser = new MessageParser<VipData>(() => (VipData)MessagePool.Instance.Fetch(typeof(VipData)));
		public static MessageParser<VipData> Parser { get { return _parser; } }

		public int Level { get; set; }
		public int Price { get; set; }
		private string description_ = "";
		public string Description { get { return description_; } set { description_ = ProtoPreconditions.CheckNotNull(value, "value"); } }

		public void WriteTo(CodedOutputStream output)
		{
			if (Level != 0) { output.WriteRawTag(8); output.WriteInt32(Level); }
			if (Price != 0) { output.WriteRawTag(16); output.WriteInt32(Price); }
			// Description uses tag 26, which is field 3, length-delimited: one tag byte, a varint
			// length, then the UTF-8 bytes. The string "Gold" costs 1 + 1 + 4 = 6 bytes in
			// CalculateSize.
			if (Description.Length != 0) { output.WriteRawTag(26); output.WriteString(Description); }
		}

		public int CalculateSize()
		{
			int size = 0;
			if (Level != 0) size += 1 + CodedOutputStream.ComputeInt32Size(Level);
			if (Price != 0) size += 1 + CodedOutputStream.ComputeInt32Size(Price);
			if (Description.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(Description);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			Level = 0;
			Price = 0;
			Description = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8: Level = input.ReadInt32(); break;
					case 16: Price = input.ReadInt32(); break;
					case 26: Description = input.ReadString(); break;
					default: input.SkipLastField(); break;
				}
			}
		}
	}

	[ETModel.Message(CommonModelOpcode.MonsterConfigData)]
	public class MonsterConfigData : Google.Protobuf.IMessage
	{
		/// <summary>
		/// MonsterConfigData has no fields: WriteTo writes nothing, CalculateSize returns 0, and
		/// MergeFrom skips every field it reads, so each entry decodes to an empty instance.
		/// </summary>
		private static readonly MessageParser<MonsterConfigData> _parser = new MessageParser<MonsterConfigData>(() => (MonsterConfigData)MessagePool.Instance.Fetch(typeof(MonsterConfigData)));
		public static MessageParser<MonsterConfigData> Parser { get { return _parser; } }

		public void WriteTo(CodedOutputStream output) { }

		public int CalculateSize() { return 0; }

		public void MergeFrom(CodedInputStream input)
		{
			while (input.ReadTag() != 0) input.SkipLastField();
		}
	}
}
