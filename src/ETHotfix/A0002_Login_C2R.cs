// Realm and gate login requests; their replies A0002_Login_R2C and A0003_LoginGate_G2C stand in Tips.cs.
using Google.Protobuf;

namespace ETHotfix
{
	/// <summary>
	/// Client login request with a login type, a platform type and a string payload. RpcId sits at
	/// field 90, so its tag takes two bytes where the other fields' tags take one.
	/// </summary>
	[ETModel.Message(HotfixOpcode.A0002_Login_C2R)]
	public class A0002_Login_C2R : Google.Protobuf.IMessage, IRequest
	{
		/// <summary>
		/// The parser gets its instances from MessagePool.Instance.Fetch instead of new. MergeFrom
		/// therefore resets every field before reading, so a reused object keeps nothing from an
		/// earlier read.
		/// </summary>
		private static readonly MessageParser<A0002_Login_C2R> _parser = new MessageParser<A0002_Login_C2R>(() => (A0002_Login_C2R)MessagePool.Instance.Fetch(typeof(A0002_Login_C2R)));
		public static MessageParser<A0002_Login_C2R> Parser { get { return _parser; } }

		public int LoginType { get; set; }
		public int PlantformType { get; set; }
		private string dataStr_ = "";
		/// <summary>
		/// CheckNotNull throws ArgumentNullException on null. An empty string counts as unset and
		/// is never written.
		/// </summary>
		public string DataStr { get { return dataStr_; } set { dataStr_ = ProtoPreconditions.CheckNotNull(value, "value"); } }
		public int RpcId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			if (LoginType != 0) { output.WriteRawTag(8); output.WriteInt32(LoginType); }
			if (PlantformType != 0) { output.WriteRawTag(16); output.WriteInt32(PlantformType); }
			if (DataStr.Length != 0) { output.WriteRawTag(26); output.WriteString(DataStr); }
			// The bytes 208, 5 are the varint of 720 = (90 << 3) | 0: field 90, varint wire type.
			// 720 & 127 = 80, plus the 128 continuation bit, gives 208; 720 >> 7 = 5.
			if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
		}

		public int CalculateSize()
		{
			int size = 0;
			if (LoginType != 0) size += 1 + CodedOutputStream.ComputeInt32Size(LoginType);
			if (PlantformType != 0) size += 1 + CodedOutputStream.ComputeInt32Size(PlantformType);
			if (DataStr.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(DataStr);
			// The 2 counts those two tag bytes. This must stay in step with WriteTo. A negative
			// RpcId costs 10 bytes, because int32 negatives are sign-extended to 64 bits.
			if (RpcId != 0) size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			LoginType = 0;
			PlantformType = 0;
			DataStr = "";
			RpcId = 0;
			uint tag;
			// ReadTag returns 0 at the end of the input, which ends the loop. If a field appears
			// twice, the last value wins.
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8: LoginType = input.ReadInt32(); break;
					case 16: PlantformType = input.ReadInt32(); break;
					case 26: DataStr = input.ReadString(); break;
					case 720: RpcId = input.ReadInt32(); break;
					// Unknown tags are skipped and not stored, so writing this message back out
					// drops them.
					default: input.SkipLastField(); break;
				}
			}
		}
	}

	[ETModel.Message(HotfixOpcode.A0003_LoginGate_C2G)]
	public class A0003_LoginGate_C2G : Google.Protobuf.IMessage, IRequest
	{
		private static readonly MessageParser<A0003_LoginGate_C2G> _parser = new MessageParser<A0003_LoginGate_C2G>(() => (A0003_LoginGate_C2G)MessagePool.Instance.Fetch(typeof(A0003_LoginGate_C2G)));
		public static MessageParser<A0003_LoginGate_C2G> Parser { get { return _parser; } }

		public long GateLoginKey { get; set; }
		public int RpcId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			// GateLoginKey is field 1 as an int64 varint. Zero is never written, so a key of 0
			// reads back the same as an absent key.
			if (GateLoginKey != 0) { output.WriteRawTag(8); output.WriteInt64(GateLoginKey); }
			if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
		}

		public int CalculateSize()
		{
			int size = 0;
			if (GateLoginKey != 0) size += 1 + CodedOutputStream.ComputeInt64Size(GateLoginKey);
			if (RpcId != 0) size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			GateLoginKey = 0;
			RpcId = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8: GateLoginKey = input.ReadInt64(); break;
					case 720: RpcId = input.ReadInt32(); break;
					default: input.SkipLastField(); break;
				}
			}
		}
	}
}
