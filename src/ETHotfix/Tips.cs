/*
 * Defines the request and response messages for registration, login, gate entry, the user-info
 * fetch and reload, each encoding itself by hand in the protobuf binary format. Every type follows
 * the same cycle. A static Parser's factory fetches instances from MessagePool. WriteTo emits only
 * fields that differ from their default. CalculateSize must count exactly the bytes WriteTo emits.
 * MergeFrom resets every field, then reads tags until the input ends. RpcId, Error and Message
 * always use fields 90, 91 and 92, ActorId uses 94, and A1001_GetUserInfo_G2C nests a User message
 * and a list of BagInfo entries.
 */
using ETModel;
using Google.Protobuf;

namespace ETHotfix
{
    [MessageAttribute(0x4a47)]
    public class A0003_LoginGate_G2C: Google.Protobuf.IMessage, IResponse
    {
        /// <summary>
        /// The factory fetches a pooled instance instead of constructing one, so a parsed object
        /// may still hold an earlier message's values; MergeFrom clears every field before reading
        /// for that reason.
        /// </summary>
        private static readonly MessageParser<A0003_LoginGate_G2C> _parser = new MessageParser<A0003_LoginGate_G2C>(() => (A0003_LoginGate_G2C)MessagePool.Instance.Fetch(typeof(A0003_LoginGate_G2C)));
        public static MessageParser<A0003_LoginGate_G2C> Parser { get { return _parser; } }

        private string message_ = "";

        public int RpcId { get; set; }
        public int Error { get; set; }
        public string Message
        {
            get { return message_; }
            // The setter rejects null and the backing field starts as "", so WriteTo and
            // CalculateSize can read Message.Length without a null check.
            set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }
        public long UserID { get; set; }

        public void WriteTo(CodedOutputStream output)
        {
            // A zero value is never written, and MergeFrom's reset restores zero when the tag is
            // absent. Tag 8 is field 1 with the varint wire type (1 << 3 | 0).
            if (UserID != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(UserID);
            }
            if (RpcId != 0)
            {
                // The bytes 208, 5 are the two-byte varint of tag 720, which is field 90 with the
                // varint type. The low seven bits of 720 are 80, and adding the continuation bit
                // gives 208; 720 >> 7 gives 5. Error (216, 5 = tag 728, field 91) and Message
                // (226, 5 = tag 738, field 92, length-delimited) follow the same pattern.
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
        }

        public int CalculateSize()
        {
            // The total must match WriteTo byte for byte, because a nested or framed message's
            // length prefix comes from it. The order of the sums differs from WriteTo, but only
            // the total matters. Tags above 127 cost two bytes, which explains "2 +"; smaller tags
            // cost one.
            int size = 0;
            if (RpcId != 0)
            {
                // For RpcId = 300 the varint needs two bytes, so this adds 2 + 2 = 4. A negative
                // Int32 is sign-extended and always costs 10 bytes.
                size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (Error != 0)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(Error);
            }
            if (Message.Length != 0)
            {
                // ComputeStringSize includes the length prefix. For example, Message = "ok" gives
                // 1 + 2 = 3, so 5 bytes with the tag.
                size += 2 + CodedOutputStream.ComputeStringSize(Message);
            }
            if (UserID != 0L)
            {
                size += 1 + CodedOutputStream.ComputeInt64Size(UserID);
            }
            return size;
        }

        public void MergeFrom(CodedInputStream input)
        {
            // Every field is reset first, so a pooled instance reused for a new payload keeps
            // nothing from its last use. A field missing from the payload then reads as its
            // default.
            UserID = 0L;
            RpcId = 0;
            Error = 0;
            message_ = "";
            uint tag;
            // ReadTag returns 0 at the end of the input, or at the end of the current limit when
            // reading a nested message; that ends the loop.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // Case values are full tags, not field numbers: 8 is field 1 varint, and 720,
                    // 728 and 738 are fields 90, 91 and 92.
                    case 8:
                        UserID = input.ReadInt64();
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
                    default:
                        // Unknown tags are skipped rather than rejected, so a payload with extra
                        // fields still parses; their values are discarded.
                        input.SkipLastField();
                        break;
                }
            }
        }
    }
}
namespace ETHotfix
{
	[MessageAttribute(0x4a49)]
	public class A0002_Login_R2C: Google.Protobuf.IMessage, IResponse
	{
		private static readonly MessageParser<A0002_Login_R2C> _parser = new MessageParser<A0002_Login_R2C>(() => (A0002_Login_R2C)MessagePool.Instance.Fetch(typeof(A0002_Login_R2C)));
		public static MessageParser<A0002_Login_R2C> Parser { get { return _parser; } }

		private string message_ = "";
		private string gateAddress_ = "";
		private string weChatLoginToken_ = "";

		public int RpcId { get; set; }
		public int Error { get; set; }
		public string Message
		{
			get { return message_; }
			set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}
		public string GateAddress
		{
			get { return gateAddress_; }
			set { gateAddress_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}
		public long GateLoginKey { get; set; }
		public string WeChatLoginToken
		{
			get { return weChatLoginToken_; }
			set { weChatLoginToken_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}
		public bool IsNewer { get; set; }
		public long UserId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			// Fields 1 to 5 use one-byte tags. 10 is field 1 length-delimited (1 << 3 | 2), 16 is
			// field 2 varint, 26 is field 3 length-delimited, 32 is field 4 varint and 40 is field
			// 5 varint.
			if (GateAddress.Length != 0)
			{
				output.WriteRawTag(10);
				output.WriteString(GateAddress);
			}
			if (GateLoginKey != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(GateLoginKey);
			}
			if (WeChatLoginToken.Length != 0)
			{
				output.WriteRawTag(26);
				output.WriteString(WeChatLoginToken);
			}
			// false is the default and is not written; true is encoded as the single varint byte
			// 1.
			if (IsNewer)
			{
				output.WriteRawTag(32);
				output.WriteBool(IsNewer);
			}
			if (UserId != 0L)
			{
				output.WriteRawTag(40);
				output.WriteInt64(UserId);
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
			if (GateAddress.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(GateAddress);
			}
			if (GateLoginKey != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(GateLoginKey);
			}
			if (WeChatLoginToken.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(WeChatLoginToken);
			}
			if (IsNewer)
			{
				// One tag byte plus one byte for true; IsNewer = false adds nothing.
				size += 2;
			}
			if (UserId != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(UserId);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// All eight fields are cleared, including GateLoginKey and IsNewer. A pooled reply
			// from an earlier login would otherwise keep them whenever the new payload omits them.
			gateAddress_ = "";
			GateLoginKey = 0L;
			weChatLoginToken_ = "";
			IsNewer = false;
			UserId = 0L;
			RpcId = 0;
			Error = 0;
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					// A repeated tag overwrites the field, so the last occurrence in the stream
					// wins for these scalar and string fields.
					case 10:
						GateAddress = input.ReadString();
						break;
					case 16:
						GateLoginKey = input.ReadInt64();
						break;
					case 26:
						WeChatLoginToken = input.ReadString();
						break;
					case 32:
						IsNewer = input.ReadBool();
						break;
					case 40:
						UserId = input.ReadInt64();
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
					default:
						input.SkipLastField();
						break;
				}
			}
		}
	}
}
namespace ETHotfix
{
	[MessageAttribute(0x4a4a)]
	public class A0001_Register_C2R: Google.Protobuf.IMessage, IRequest
	{
		private static readonly MessageParser<A0001_Register_C2R> _parser = new MessageParser<A0001_Register_C2R>(() => (A0001_Register_C2R)MessagePool.Instance.Fetch(typeof(A0001_Register_C2R)));
		public static MessageParser<A0001_Register_C2R> Parser { get { return _parser; } }

		private string account_ = "";
		private string password_ = "";

		public int RpcId { get; set; }
		public string Account
		{
			get { return account_; }
			set { account_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}
		public string Password
		{
			get { return password_; }
			set { password_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		public void WriteTo(CodedOutputStream output)
		{
			// Account and Password are written as length-delimited strings under tags 10 and 18
			// (fields 1 and 2). An empty string is skipped and reads back as "".
			if (Account.Length != 0)
			{
				output.WriteRawTag(10);
				output.WriteString(Account);
			}
			if (Password.Length != 0)
			{
				output.WriteRawTag(18);
				output.WriteString(Password);
			}
			// Of the shared block, the request carries only RpcId; it has no Error or Message.
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Account.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(Account);
			}
			if (Password.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(Password);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			account_ = "";
			password_ = "";
			RpcId = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 10:
						Account = input.ReadString();
						break;
					case 18:
						Password = input.ReadString();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					default:
						input.SkipLastField();
						break;
				}
			}
		}
	}
}
namespace ETHotfix
{
	[MessageAttribute(0x4a4b)]
	public class A0001_Register_R2C: Google.Protobuf.IMessage, IResponse
	{
		private static readonly MessageParser<A0001_Register_R2C> _parser = new MessageParser<A0001_Register_R2C>(() => (A0001_Register_R2C)MessagePool.Instance.Fetch(typeof(A0001_Register_R2C)));
		public static MessageParser<A0001_Register_R2C> Parser { get { return _parser; } }

		private string message_ = "";

		public int RpcId { get; set; }
		public int Error { get; set; }
		public string Message
		{
			get { return message_; }
			set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		/// <summary>
		/// Only the shared RpcId, Error and Message fields exist here. A reply with all three at
		/// their defaults writes zero bytes, and CalculateSize returns 0.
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
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			RpcId = 0;
			Error = 0;
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 728:
						Error = input.ReadInt32();
						break;
					case 738:
						Message = input.ReadString();
						break;
					default:
						input.SkipLastField();
						break;
				}
			}
		}
	}
}
namespace ETHotfix
{
	[MessageAttribute(0x4a4c)]
	public class A1001_GetUserInfo_C2G: Google.Protobuf.IMessage, IActorRequest
	{
		private static readonly MessageParser<A1001_GetUserInfo_C2G> _parser = new MessageParser<A1001_GetUserInfo_C2G>(() => (A1001_GetUserInfo_C2G)MessagePool.Instance.Fetch(typeof(A1001_GetUserInfo_C2G)));
		public static MessageParser<A1001_GetUserInfo_C2G> Parser { get { return _parser; } }

		public int RpcId { get; set; }
		/// <summary>
		/// ActorId is field 94 (tag 752, raw bytes 240, 5), the same number A1001_GetUserInfo_G2C
		/// uses.
		/// </summary>
		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L)
			{
				output.WriteRawTag(240, 5);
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
			if (ActorId != 0L)
			{
				// ActorId = 1 gives 2 + 1 = 3 bytes. An id near 2^62 needs nine varint bytes,
				// giving 11, and a negative id costs 10 varint bytes.
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			RpcId = 0;
			ActorId = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 752:
						ActorId = input.ReadInt64();
						break;
					default:
						input.SkipLastField();
						break;
				}
			}
		}
	}
}
namespace ETHotfix
{
	[MessageAttribute(0x4a4d)]
	public class BagInfo: Google.Protobuf.IMessage, IMessage
	{
		/// <summary>
		/// Entries read through A1001_GetUserInfo_G2C's codec come from this parser's factory, so
		/// they are pooled instances and get recycled there.
		/// </summary>
		private static readonly MessageParser<BagInfo> _parser = new MessageParser<BagInfo>(() => (BagInfo)MessagePool.Instance.Fetch(typeof(BagInfo)));
		public static MessageParser<BagInfo> Parser { get { return _parser; } }

		private string prefabPath_ = "";

		public long ItemId { get; set; }
		public int Count { get; set; }
		public string PrefabPath
		{
			get { return prefabPath_; }
			set { prefabPath_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		public void WriteTo(CodedOutputStream output)
		{
			// ItemId, Count and PrefabPath are fields 1, 2 and 3 under tags 8, 16 and 26. All
			// three tags fit in one byte, which explains "1 +" in CalculateSize.
			if (ItemId != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(ItemId);
			}
			if (Count != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Count);
			}
			if (PrefabPath.Length != 0)
			{
				output.WriteRawTag(26);
				output.WriteString(PrefabPath);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (ItemId != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(ItemId);
			}
			if (Count != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Count);
			}
			if (PrefabPath.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(PrefabPath);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// The reset matters for pooled entries, since an item without a PrefabPath would
			// otherwise show the previous item's path.
			ItemId = 0L;
			Count = 0;
			prefabPath_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8:
						ItemId = input.ReadInt64();
						break;
					case 16:
						Count = input.ReadInt32();
						break;
					case 26:
						PrefabPath = input.ReadString();
						break;
					default:
						input.SkipLastField();
						break;
				}
			}
		}
	}
}
namespace ETHotfix
{
	[MessageAttribute(0x4a4e)]
	public class A1001_GetUserInfo_G2C: Google.Protobuf.IMessage, IActorResponse
	{
		private static readonly MessageParser<A1001_GetUserInfo_G2C> _parser = new MessageParser<A1001_GetUserInfo_G2C>(() => (A1001_GetUserInfo_G2C)MessagePool.Instance.Fetch(typeof(A1001_GetUserInfo_G2C)));
		public static MessageParser<A1001_GetUserInfo_G2C> Parser { get { return _parser; } }

		/// <summary>
		/// Tag 18 is field 2, length-delimited. The codec writes each element under its own tag and
		/// length prefix and reads it back through BagInfo.Parser.
		/// </summary>
		private static readonly FieldCodec<BagInfo> _repeated_bagInfos_codec = FieldCodec.ForMessage(18, BagInfo.Parser);

		private string message_ = "";

		public int RpcId { get; set; }
		public int Error { get; set; }
		public string Message
		{
			get { return message_; }
			set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}
		public long ActorId { get; set; }
		public User User { get; set; }
		/// <summary>
		/// The list starts out empty rather than null, so WriteTo, CalculateSize and MergeFrom use
		/// it directly.
		/// </summary>
		public Google.Protobuf.Collections.RepeatedField<BagInfo> BagInfos { get; set; } = new Google.Protobuf.Collections.RepeatedField<BagInfo>();

		public void WriteTo(CodedOutputStream output)
		{
			// User is written as a nested message: tag 10, then its size as a length prefix, then
			// its own WriteTo output. A null User omits the field.
			if (User != null)
			{
				output.WriteRawTag(10);
				output.WriteMessage(User);
			}
			// An empty list writes nothing. For two items it emits tag 18 and a length-prefixed
			// BagInfo twice, in list order.
			BagInfos.WriteTo(output, _repeated_bagInfos_codec);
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
				output.WriteRawTag(240, 5);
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
			if (User != null)
			{
				// The 1 is the tag byte. ComputeMessageSize covers the length prefix plus the
				// nested User's own CalculateSize.
				size += 1 + CodedOutputStream.ComputeMessageSize(User);
			}
			// Each element costs a tag byte, a length prefix and its body. For example, a BagInfo
			// with ItemId 1 and Count 2 has a 4-byte body, so it takes 6 bytes per entry.
			size += BagInfos.CalculateSize(_repeated_bagInfos_codec);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Before parsing, the previous User and every BagInfo go back to MessagePool and the
			// references are dropped. A reused reply therefore never mixes old items with new
			// ones. The recycle loop has to run before Clear, while the list still holds the
			// entries.
			if (User != null)
			{
				MessagePool.Instance.Recycle(User);
			}
			User = null;
			for (int i = 0; i < BagInfos.Count; i++)
			{
				MessagePool.Instance.Recycle(BagInfos[i]);
			}
			BagInfos.Clear();
			RpcId = 0;
			Error = 0;
			message_ = "";
			ActorId = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 10:
						// If tag 10 repeats, the data merges into the same User instead of
						// replacing it. A fresh User is constructed directly rather than fetched
						// from the pool.
						if (User == null)
						{
							User = new User();
						}
						input.ReadMessage(User);
						break;
					case 18:
						// Each occurrence of tag 18 appends one BagInfo, so entries accumulate in
						// the order they appear on the wire.
						BagInfos.AddEntriesFrom(input, _repeated_bagInfos_codec);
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
					case 752:
						ActorId = input.ReadInt64();
						break;
					default:
						input.SkipLastField();
						break;
				}
			}
		}
	}
}
namespace ETHotfix
{
	[MessageAttribute(0x4a50)]
	public class M2C_Reload: Google.Protobuf.IMessage, IResponse
	{
		private static readonly MessageParser<M2C_Reload> _parser = new MessageParser<M2C_Reload>(() => (M2C_Reload)MessagePool.Instance.Fetch(typeof(M2C_Reload)));
		public static MessageParser<M2C_Reload> Parser { get { return _parser; } }

		private string message_ = "";

		public int RpcId { get; set; }
		public int Error { get; set; }
		public string Message
		{
			get { return message_; }
			set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		/// <summary>
		/// The encoding matches A0001_Register_R2C. With Error = 0 and an empty Message, only RpcId
		/// is written: four bytes for RpcId = 300.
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
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// The three shared fields are reset because Parser hands out pooled instances that may
			// hold a previous reply.
			RpcId = 0;
			Error = 0;
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 728:
						Error = input.ReadInt32();
						break;
					case 738:
						Message = input.ReadString();
						break;
					default:
						input.SkipLastField();
						break;
				}
			}
		}
	}
}
