// Account login to the realm, gate login and player info (LoginHelper.OnLoginAsync).
using Google.Protobuf;

namespace ETHotfix
{
	/// <summary>
	/// C2R_Login carries RpcId but, unlike the responses below, has no Error or Message.
	/// </summary>
	[ETModel.Message(HotfixOpcode.C2R_Login)]
	public class C2R_Login : Google.Protobuf.IMessage, IRequest
	{
		private static readonly MessageParser<C2R_Login> _parser = new MessageParser<C2R_Login>(() => (C2R_Login)MessagePool.Instance.Fetch(typeof(C2R_Login)));
		public static MessageParser<C2R_Login> Parser { get { return _parser; } }

		private string account_ = "";
		/// <summary>
		/// Account and Password are fields 1 and 2, both strings under tags 10 and 18. The setters
		/// reject null, so callers must pass empty strings for missing values.
		/// </summary>
		public string Account { get { return account_; } set { account_ = ProtoPreconditions.CheckNotNull(value, "value"); } }
		private string password_ = "";
		public string Password { get { return password_; } set { password_ = ProtoPreconditions.CheckNotNull(value, "value"); } }
		public int RpcId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			// Strings are written as tag, UTF-8 byte length and bytes. An empty account is left
			// off, and on read that is the same as Account = "".
			if (Account.Length != 0) { output.WriteRawTag(10); output.WriteString(Account); }
			if (Password.Length != 0) { output.WriteRawTag(18); output.WriteString(Password); }
			if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
		}

		public int CalculateSize()
		{
			int size = 0;
			// ComputeStringSize counts the length prefix plus UTF-8 bytes, not chars: the account
			// "ab" costs 1 + 1 + 2 = 4, but a name with multi-byte characters costs more than its
			// Length suggests.
			if (Account.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(Account);
			if (Password.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(Password);
			if (RpcId != 0) size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Clearing first means a pooled C2R_Login reused for parsing does not keep credentials
			// from its previous use when a field is absent.
			Account = "";
			Password = "";
			RpcId = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 10: Account = input.ReadString(); break;
					case 18: Password = input.ReadString(); break;
					case 720: RpcId = input.ReadInt32(); break;
					default: input.SkipLastField(); break;
				}
			}
		}
	}

	[ETModel.Message(HotfixOpcode.R2C_Login)]
	public class R2C_Login : Google.Protobuf.IMessage, IResponse
	{
		private static readonly MessageParser<R2C_Login> _parser = new MessageParser<R2C_Login>(() => (R2C_Login)MessagePool.Instance.Fetch(typeof(R2C_Login)));
		public static MessageParser<R2C_Login> Parser { get { return _parser; } }

		/// <summary>
		/// Address is field 1 and Key is field 2 (int64 under tag 16); each is left off the wire
		/// when empty or zero.
		/// </summary>
		private string address_ = "";
		public string Address { get { return address_; } set { address_ = ProtoPreconditions.CheckNotNull(value, "value"); } }
		public long Key { get; set; }
		public int RpcId { get; set; }
		public int Error { get; set; }
		private string message_ = "";
		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }

		public void WriteTo(CodedOutputStream output)
		{
			if (Address.Length != 0) { output.WriteRawTag(10); output.WriteString(Address); }
			if (Key != 0) { output.WriteRawTag(16); output.WriteInt64(Key); }
			if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
			if (Error != 0) { output.WriteRawTag(216, 5); output.WriteInt32(Error); }
			if (Message.Length != 0) { output.WriteRawTag(226, 5); output.WriteString(Message); }
		}

		public int CalculateSize()
		{
			int size = 0;
			if (Address.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(Address);
			// A Key of 300 needs two varint bytes (300 > 127), giving 1 + 2 = 3 here; a negative
			// Key would take 10 value bytes.
			if (Key != 0) size += 1 + CodedOutputStream.ComputeInt64Size(Key);
			if (RpcId != 0) size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			if (Error != 0) size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			if (Message.Length != 0) size += 2 + CodedOutputStream.ComputeStringSize(Message);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// All five fields reset, including Error and Message, so a parsed response carries no
			// error left from an earlier use of the pooled instance.
			Address = "";
			Key = 0;
			RpcId = 0;
			Error = 0;
			Message = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 10: Address = input.ReadString(); break;
					case 16: Key = input.ReadInt64(); break;
					case 720: RpcId = input.ReadInt32(); break;
					// Error arrives as field 91 (tag 728 = 91 * 8 + 0); when it is absent it reads
					// as 0.
					case 728: Error = input.ReadInt32(); break;
					case 738: Message = input.ReadString(); break;
					default: input.SkipLastField(); break;
				}
			}
		}
	}

	/// <summary>
	/// C2G_LoginGate puts Key at field 1 (tag 8), unlike R2C_Login, where Key is field 2 (tag 16),
	/// so the two layouts are not interchangeable.
	/// </summary>
	[ETModel.Message(HotfixOpcode.C2G_LoginGate)]
	public class C2G_LoginGate : Google.Protobuf.IMessage, IRequest
	{
		private static readonly MessageParser<C2G_LoginGate> _parser = new MessageParser<C2G_LoginGate>(() => (C2G_LoginGate)MessagePool.Instance.Fetch(typeof(C2G_LoginGate)));
		public static MessageParser<C2G_LoginGate> Parser { get { return _parser; } }

		public long Key { get; set; }
		public int RpcId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			// Fields with value 0 are skipped, so a C2G_LoginGate with Key 0 and RpcId 0
			// serializes to zero bytes.
			if (Key != 0) { output.WriteRawTag(8); output.WriteInt64(Key); }
			if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
		}

		public int CalculateSize()
		{
			int size = 0;
			if (Key != 0) size += 1 + CodedOutputStream.ComputeInt64Size(Key);
			if (RpcId != 0) size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Both fields reset before reading, so a zero Key from the sender, which is not
			// transmitted, reads as 0 rather than as a stale value.
			Key = 0;
			RpcId = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8: Key = input.ReadInt64(); break;
					case 720: RpcId = input.ReadInt32(); break;
					default: input.SkipLastField(); break;
				}
			}
		}
	}

	/// <summary>
	/// G2C_LoginGate has no payload beyond RpcId, Error and Message, which are fields 90 to 92.
	/// </summary>
	[ETModel.Message(HotfixOpcode.G2C_LoginGate)]
	public class G2C_LoginGate : Google.Protobuf.IMessage, IResponse
	{
		private static readonly MessageParser<G2C_LoginGate> _parser = new MessageParser<G2C_LoginGate>(() => (G2C_LoginGate)MessagePool.Instance.Fetch(typeof(G2C_LoginGate)));
		public static MessageParser<G2C_LoginGate> Parser { get { return _parser; } }

		public int RpcId { get; set; }
		public int Error { get; set; }
		private string message_ = "";
		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }

		public void WriteTo(CodedOutputStream output)
		{
			if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
			if (Error != 0) { output.WriteRawTag(216, 5); output.WriteInt32(Error); }
			// Message uses wire type 2 (tag 738 = 92 * 8 + 2), the only length-delimited field in
			// this class.
			if (Message.Length != 0) { output.WriteRawTag(226, 5); output.WriteString(Message); }
		}

		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0) size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			if (Error != 0) size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			if (Message.Length != 0) size += 2 + CodedOutputStream.ComputeStringSize(Message);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			RpcId = 0;
			Error = 0;
			Message = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 720: RpcId = input.ReadInt32(); break;
					case 728: Error = input.ReadInt32(); break;
					case 738: Message = input.ReadString(); break;
					default: input.SkipLastField(); break;
				}
			}
		}
	}

	/// <summary>
	/// C2G_PlayerInfo holds only RpcId, so its body is 0 bytes when RpcId is 0 and 2 + n bytes
	/// otherwise, n being the varint length of RpcId. For example, RpcId 1 gives 3 bytes and RpcId
	/// 200 gives 4.
	/// </summary>
	[ETModel.Message(HotfixOpcode.C2G_PlayerInfo)]
	public class C2G_PlayerInfo : Google.Protobuf.IMessage, IRequest
	{
		private static readonly MessageParser<C2G_PlayerInfo> _parser = new MessageParser<C2G_PlayerInfo>(() => (C2G_PlayerInfo)MessagePool.Instance.Fetch(typeof(C2G_PlayerInfo)));
		public static MessageParser<C2G_PlayerInfo> Parser { get { return _parser; } }

		public int RpcId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
		}

		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0) size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			RpcId = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					// Every tag other than 720 is skipped, including the Error and Message tags
					// that the responses use.
					case 720: RpcId = input.ReadInt32(); break;
					default: input.SkipLastField(); break;
				}
			}
		}
	}

	/// <summary>
	/// G2C_PlayerInfo has the same three fields and tags as G2C_LoginGate, so their bodies are
	/// byte-identical for equal values.
	/// </summary>
	[ETModel.Message(HotfixOpcode.G2C_PlayerInfo)]
	public class G2C_PlayerInfo : Google.Protobuf.IMessage, IResponse
	{
		private static readonly MessageParser<G2C_PlayerInfo> _parser = new MessageParser<G2C_PlayerInfo>(() => (G2C_PlayerInfo)MessagePool.Instance.Fetch(typeof(G2C_PlayerInfo)));
		public static MessageParser<G2C_PlayerInfo> Parser { get { return _parser; } }

		public int RpcId { get; set; }
		public int Error { get; set; }
		private string message_ = "";
		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }

		public void WriteTo(CodedOutputStream output)
		{
			if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
			if (Error != 0) { output.WriteRawTag(216, 5); output.WriteInt32(Error); }
			if (Message.Length != 0) { output.WriteRawTag(226, 5); output.WriteString(Message); }
		}

		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0) size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			if (Error != 0) size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			// Each present field adds its two-byte tag plus its value. With RpcId 1, Error 0 and
			// Message "no", the total is 3 + 0 + (2 + 1 + 2) = 8.
			if (Message.Length != 0) size += 2 + CodedOutputStream.ComputeStringSize(Message);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			RpcId = 0;
			Error = 0;
			Message = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					// Tags may arrive in any order, and each case overwrites its field, so a
					// repeated RpcId tag keeps the last value.
					case 720: RpcId = input.ReadInt32(); break;
					case 728: Error = input.ReadInt32(); break;
					case 738: Message = input.ReadString(); break;
					default: input.SkipLastField(); break;
				}
			}
		}
	}
}
