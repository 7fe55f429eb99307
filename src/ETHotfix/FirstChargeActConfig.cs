// First-charge activity: one reward day of a charge tier, and whether the user took it.
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	[ETModel.Message(CommonModelOpcode.FirstChargeActConfig)]
	public class FirstChargeActConfig : Google.Protobuf.IMessage
	{
		/// <summary>
		/// Instances come from MessagePool.Fetch, so a parsed config is a pooled object whose Items
		/// list is reused across parses.
		/// </summary>
		private static readonly MessageParser<FirstChargeActConfig> _parser = new MessageParser<FirstChargeActConfig>(() => (FirstChargeActConfig)MessagePool.Instance.Fetch(typeof(FirstChargeActConfig)));
		public static MessageParser<FirstChargeActConfig> Parser { get { return _parser; } }

		public int Index { get; set; }
		public int Day { get; set; }
		public int Price { get; set; }
		public long Gold { get; set; }
		/// <summary>
		/// Tag 42 marks field 5 as length-delimited (5 &lt;&lt; 3 | 2), so every ItemInfo in Items
		/// carries its own tag and length prefix.
		/// </summary>
		private static readonly FieldCodec<ItemInfo> _repeated_items_codec = FieldCodec.ForMessage(42u, ItemInfo.Parser);
		public RepeatedField<ItemInfo> Items { get; set; } = new RepeatedField<ItemInfo>();
		public int GoodId { get; set; }

		/// <summary>
		/// Items is written between Gold (field 4) and GoodId (field 6) to keep field-number order;
		/// zero scalars and an empty Items list write nothing.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (Index != 0) { output.WriteRawTag(8); output.WriteInt32(Index); }
			if (Day != 0) { output.WriteRawTag(16); output.WriteInt32(Day); }
			if (Price != 0) { output.WriteRawTag(24); output.WriteInt32(Price); }
			if (Gold != 0) { output.WriteRawTag(32); output.WriteInt64(Gold); }
			Items.WriteTo(output, _repeated_items_codec);
			if (GoodId != 0) { output.WriteRawTag(48); output.WriteInt32(GoodId); }
		}

		/// <summary>
		/// Mirrors WriteTo byte for byte with one-byte tags: Index 1, Day 2 and Price 600 give 2 +
		/// 2 + 3 = 7 bytes, plus the tagged sizes of Items.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (Index != 0) size += 1 + CodedOutputStream.ComputeInt32Size(Index);
			if (Day != 0) size += 1 + CodedOutputStream.ComputeInt32Size(Day);
			if (Price != 0) size += 1 + CodedOutputStream.ComputeInt32Size(Price);
			if (Gold != 0) size += 1 + CodedOutputStream.ComputeInt64Size(Gold);
			size += Items.CalculateSize(_repeated_items_codec);
			if (GoodId != 0) size += 1 + CodedOutputStream.ComputeInt32Size(GoodId);
			return size;
		}

		/// <summary>
		/// Resetting before reading makes this a replace rather than a merge: a reused pooled
		/// config keeps nothing from its last parse.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			Index = 0;
			Day = 0;
			Price = 0;
			Gold = 0;
			// Old entries are returned to MessagePool one by one before Clear drops the
			// references.
			for (int i = 0; i < Items.Count; i++) MessagePool.Instance.Recycle(Items[i]);
			Items.Clear();
			GoodId = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8: Index = input.ReadInt32(); break;
					case 16: Day = input.ReadInt32(); break;
					case 24: Price = input.ReadInt32(); break;
					case 32: Gold = input.ReadInt64(); break;
					case 42: Items.AddEntriesFrom(input, _repeated_items_codec); break;
					case 48: GoodId = input.ReadInt32(); break;
					// Any other tag is skipped whole, and the loop runs until ReadTag returns 0 at
					// the end of the input.
					default: input.SkipLastField(); break;
				}
			}
		}
	}

	[ETModel.Message(CommonModelOpcode.UserFirstChargeState)]
	public class UserFirstChargeState : Google.Protobuf.IMessage
	{
		/// <summary>
		/// Parsed instances are taken from MessagePool, the same way as the config above.
		/// </summary>
		private static readonly MessageParser<UserFirstChargeState> _parser = new MessageParser<UserFirstChargeState>(() => (UserFirstChargeState)MessagePool.Instance.Fetch(typeof(UserFirstChargeState)));
		public static MessageParser<UserFirstChargeState> Parser { get { return _parser; } }

		public int Index { get; set; }
		public int Day { get; set; }
		public bool IsGet { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			if (Index != 0) { output.WriteRawTag(8); output.WriteInt32(Index); }
			if (Day != 0) { output.WriteRawTag(16); output.WriteInt32(Day); }
			if (IsGet) { output.WriteRawTag(24); output.WriteBool(IsGet); }
		}

		/// <summary>
		/// Each present field costs one tag byte plus its value: Index 3, Day 7 and IsGet true give
		/// 2 + 2 + 2 = 6 bytes, while an all-default state is 0 bytes and writes nothing.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (Index != 0) size += 1 + CodedOutputStream.ComputeInt32Size(Index);
			if (Day != 0) size += 1 + CodedOutputStream.ComputeInt32Size(Day);
			if (IsGet) size += 1 + 1;
			return size;
		}

		/// <summary>
		/// Because of the reset, fields missing from the stream read back as 0 or false, so an
		/// empty stream yields the default state.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			Index = 0;
			Day = 0;
			IsGet = false;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8: Index = input.ReadInt32(); break;
					case 16: Day = input.ReadInt32(); break;
					case 24: IsGet = input.ReadBool(); break;
					default: input.SkipLastField(); break;
				}
			}
		}
	}
}
