/*
 * Holds one member entry with a name, a total score and a user id at fields 1 to 3, and converts
 * it to and from protobuf bytes. It is the element type of the list in Miltary. An empty name and
 * zero numbers are omitted on write. On read they come back as "" and 0, because MergeFrom resets
 * each field before reading.
 */
using Google.Protobuf;
namespace ETHotfix
{
	/// <summary>
	/// 军团成员
	/// </summary>
	[ETModel.Message(22046)]
	public class MiltaryPlayerInfo : Google.Protobuf.IMessage
	{
		/// <summary>
		/// "" rather than null, so the Length checks in WriteTo and CalculateSize never see null.
		/// </summary>
		private string name_ = "";

		private int totalScore_;

		private long userId_;

		public static Google.Protobuf.MessageParser<MiltaryPlayerInfo> Parser
		{
			get
			{
				return _parser;
			}
		}

		public string Name
		{
			get
			{
				return name_;
			}
			set
			{
				// Assigning null throws ArgumentNullException, which keeps the "" invariant.
				name_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		public int TotalScore
		{
			get
			{
				return totalScore_;
			}
			set
			{
				totalScore_ = value;
			}
		}

		public long UserId
		{
			get
			{
				return userId_;
			}
			set
			{
				userId_ = value;
			}
		}

		private static readonly Google.Protobuf.MessageParser<MiltaryPlayerInfo> _parser = new Google.Protobuf.MessageParser<MiltaryPlayerInfo>(() => (MiltaryPlayerInfo)MessagePool.Instance.Fetch(typeof(MiltaryPlayerInfo)));

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (Name.Length != 0)
			{
				// Tag 10 is field 1 with length-delimited type. The string is written as its UTF-8
				// byte count followed by the bytes.
				output.WriteRawTag(10);
				output.WriteString(Name);
			}
			if (TotalScore != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(TotalScore);
			}
			if (UserId != 0L)
			{
				output.WriteRawTag(24);
				output.WriteInt64(UserId);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (Name.Length != 0)
			{
				// ComputeStringSize includes the length prefix. For example, "abc" costs 1 + 1 + 3
				// = 5 bytes.
				num += 1 + CodedOutputStream.ComputeStringSize(Name);
			}
			if (TotalScore != 0)
			{
				// A negative TotalScore is encoded as a ten-byte varint, so it costs 1 + 10 = 11
				// bytes.
				num += 1 + CodedOutputStream.ComputeInt32Size(TotalScore);
			}
			if (UserId != 0L)
			{
				num += 1 + CodedOutputStream.ComputeInt64Size(UserId);
			}
			return num;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// The reset goes through the setter, so Name passes the same null check.
			Name = "";
			TotalScore = 0;
			UserId = 0L;
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				switch (num)
				{
				case 10u:
					Name = input.ReadString();
					break;
				case 16u:
					TotalScore = input.ReadInt32();
					break;
				case 24u:
					UserId = input.ReadInt64();
					break;
				default:
					input.SkipLastField();
					break;
				}
			}
		}
	}
}
