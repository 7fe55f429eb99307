// A week (Type 1) or month card: price, daily gold and items, bought and taken-today state.
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	[ETModel.Message(CommonModelOpcode.CardData)]
	public class CardData : Google.Protobuf.IMessage
	{
		/// <summary>
		/// Parsing goes through MessagePool.Fetch rather than new, so a parsed CardData is a pooled
		/// instance that can be handed back to the pool.
		/// </summary>
		private static readonly MessageParser<CardData> _parser = new MessageParser<CardData>(() => (CardData)MessagePool.Instance.Fetch(typeof(CardData)));
		public static MessageParser<CardData> Parser { get { return _parser; } }

		public int Type { get; set; }
		public long Gold { get; set; }
		public long DayGold { get; set; }
		/// <summary>
		/// Tag 34 is field 4 with the length-delimited wire type (4 &lt;&lt; 3 | 2), so each entry
		/// of DayItems is written with its own tag and length prefix, and three items cost three
		/// tags.
		/// </summary>
		private static readonly FieldCodec<ItemInfo> _repeated_dayItems_codec = FieldCodec.ForMessage(34u, ItemInfo.Parser);
		public RepeatedField<ItemInfo> DayItems { get; set; } = new RepeatedField<ItemInfo>();
		public bool IsNewer { get; set; }
		public int CustomPrice { get; set; }
		public int FirstPrice { get; set; }
		public int GoodId { get; set; }
		public bool BuyState { get; set; }
		public bool GetState { get; set; }

		/// <summary>
		/// Fields equal to their default (0, false) are left out, and the rest go in field-number
		/// order; each raw tag is field &lt;&lt; 3 plus wire type 0, e.g. 72 for BuyState as field
		/// 9.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (Type != 0) { output.WriteRawTag(8); output.WriteInt32(Type); }
			if (Gold != 0) { output.WriteRawTag(16); output.WriteInt64(Gold); }
			if (DayGold != 0) { output.WriteRawTag(24); output.WriteInt64(DayGold); }
			DayItems.WriteTo(output, _repeated_dayItems_codec);
			if (IsNewer) { output.WriteRawTag(40); output.WriteBool(IsNewer); }
			if (CustomPrice != 0) { output.WriteRawTag(48); output.WriteInt32(CustomPrice); }
			if (FirstPrice != 0) { output.WriteRawTag(56); output.WriteInt32(FirstPrice); }
			if (GoodId != 0) { output.WriteRawTag(64); output.WriteInt32(GoodId); }
			if (BuyState) { output.WriteRawTag(72); output.WriteBool(BuyState); }
			if (GetState) { output.WriteRawTag(80); output.WriteBool(GetState); }
		}

		/// <summary>
		/// Must agree byte for byte with WriteTo. Every field number is at most 15, so each tag
		/// costs one byte: Gold = 500 takes 1 + 2 = 3 bytes, a true bool takes 1 + 1, and a
		/// negative Type takes 1 + 10 because ComputeInt32Size sign-extends it.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (Type != 0) size += 1 + CodedOutputStream.ComputeInt32Size(Type);
			if (Gold != 0) size += 1 + CodedOutputStream.ComputeInt64Size(Gold);
			if (DayGold != 0) size += 1 + CodedOutputStream.ComputeInt64Size(DayGold);
			size += DayItems.CalculateSize(_repeated_dayItems_codec);
			if (IsNewer) size += 1 + 1;
			if (CustomPrice != 0) size += 1 + CodedOutputStream.ComputeInt32Size(CustomPrice);
			if (FirstPrice != 0) size += 1 + CodedOutputStream.ComputeInt32Size(FirstPrice);
			if (GoodId != 0) size += 1 + CodedOutputStream.ComputeInt32Size(GoodId);
			if (BuyState) size += 1 + 1;
			if (GetState) size += 1 + 1;
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Every field is reset first, so the result holds only what this stream carries even
			// when a pooled instance is reused.
			Type = 0;
			Gold = 0;
			DayGold = 0;
			// The old items go back to MessagePool before the list is emptied, so they can be
			// fetched again.
			for (int i = 0; i < DayItems.Count; i++) MessagePool.Instance.Recycle(DayItems[i]);
			DayItems.Clear();
			IsNewer = false;
			CustomPrice = 0;
			FirstPrice = 0;
			GoodId = 0;
			BuyState = false;
			GetState = false;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8: Type = input.ReadInt32(); break;
					case 16: Gold = input.ReadInt64(); break;
					case 24: DayGold = input.ReadInt64(); break;
					case 34: DayItems.AddEntriesFrom(input, _repeated_dayItems_codec); break;
					case 40: IsNewer = input.ReadBool(); break;
					case 48: CustomPrice = input.ReadInt32(); break;
					case 56: FirstPrice = input.ReadInt32(); break;
					case 64: GoodId = input.ReadInt32(); break;
					case 72: BuyState = input.ReadBool(); break;
					case 80: GetState = input.ReadBool(); break;
					// Unknown tags are skipped, so fields this class does not know do not stop the
					// parse.
					default: input.SkipLastField(); break;
				}
			}
		}
	}
}
