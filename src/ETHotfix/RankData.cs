// One rank entry: gold and red-diamond lists (CurrencyType 1, 2) and world-boss damage (CurrencyType = boss id).
using Google.Protobuf;

namespace ETHotfix
{
	[ETModel.Message(CommonModelOpcode.RankData)]
	public class RankData : Google.Protobuf.IMessage
	{
		private static readonly MessageParser<RankData> _parser = new MessageParser<RankData>(() => (RankData)MessagePool.Instance.Fetch(typeof(RankData)));
		public static MessageParser<RankData> Parser { get { return _parser; } }

		public int Index { get; set; }
		private string userName_ = "";
		/// <summary>
		/// ProtoPreconditions.CheckNotNull throws ArgumentNullException on null, so UserName and
		/// Photo are never null, and an unset value is the empty string.
		/// </summary>
		public string UserName { get { return userName_; } set { userName_ = ProtoPreconditions.CheckNotNull(value, "value"); } }
		private string photo_ = "";
		public string Photo { get { return photo_; } set { photo_ = ProtoPreconditions.CheckNotNull(value, "value"); } }
		public int CurrencyType { get; set; }
		public long CurrencyAmount { get; set; }
		public long Damage { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			if (Index != 0) { output.WriteRawTag(8); output.WriteInt32(Index); }
			// An empty string is treated like a default and left out, so an empty name and an
			// unset one look the same on the wire.
			if (UserName.Length != 0) { output.WriteRawTag(18); output.WriteString(UserName); }
			if (Photo.Length != 0) { output.WriteRawTag(26); output.WriteString(Photo); }
			if (CurrencyType != 0) { output.WriteRawTag(32); output.WriteInt32(CurrencyType); }
			if (CurrencyAmount != 0) { output.WriteRawTag(40); output.WriteInt64(CurrencyAmount); }
			if (Damage != 0) { output.WriteRawTag(48); output.WriteInt64(Damage); }
		}

		public int CalculateSize()
		{
			int size = 0;
			if (Index != 0) size += 1 + CodedOutputStream.ComputeInt32Size(Index);
			// ComputeStringSize counts the length prefix plus the UTF-8 bytes: UserName "Ann"
			// gives 1 + 1 + 3 = 5 bytes, and a multibyte character adds more than one byte.
			if (UserName.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(UserName);
			if (Photo.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(Photo);
			if (CurrencyType != 0) size += 1 + CodedOutputStream.ComputeInt32Size(CurrencyType);
			if (CurrencyAmount != 0) size += 1 + CodedOutputStream.ComputeInt64Size(CurrencyAmount);
			// Damage 1500000 needs a 3-byte varint, so it costs 1 + 3 = 4 bytes.
			if (Damage != 0) size += 1 + CodedOutputStream.ComputeInt64Size(Damage);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			Index = 0;
			// The string fields are reset through their setters, which accept "" but would throw
			// on null.
			UserName = "";
			Photo = "";
			CurrencyType = 0;
			CurrencyAmount = 0;
			Damage = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8: Index = input.ReadInt32(); break;
					// ReadString decodes the length-prefixed bytes as UTF-8.
					case 18: UserName = input.ReadString(); break;
					case 26: Photo = input.ReadString(); break;
					case 32: CurrencyType = input.ReadInt32(); break;
					case 40: CurrencyAmount = input.ReadInt64(); break;
					case 48: Damage = input.ReadInt64(); break;
					default: input.SkipLastField(); break;
				}
			}
		}
	}
}
