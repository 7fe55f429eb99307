/*
 * Holds a response carrying RpcId, Error, Message and one optional nested MiltarySmallInfo, and
 * converts it to and from protobuf bytes. The nested object goes on the wire as field 2,
 * length-delimited. The three common fields use fields 90 to 92. MergeFrom first gives any
 * previous nested object back to MessagePool. It then creates a fresh nested object only if tag 18
 * appears, so the reference is null after a parse without it.
 */
using Google.Protobuf;
namespace ETHotfix
{
	[ETModel.Message(22048)]
	public class L2C_GetMiltarySmallInfo : Google.Protobuf.IMessage, IResponse, IMessage
	{
		private int rpcId_;

		private int error_;

		/// <summary>
		/// Starting as "" rather than null lets WriteTo and CalculateSize test Message.Length
		/// directly.
		/// </summary>
		private string message_ = "";

		private MiltarySmallInfo miltarySmallAllInfo_;

		public static Google.Protobuf.MessageParser<L2C_GetMiltarySmallInfo> Parser
		{
			get
			{
				return _parser;
			}
		}

		public int RpcId
		{
			get
			{
				return rpcId_;
			}
			set
			{
				rpcId_ = value;
			}
		}

		public int Error
		{
			get
			{
				return error_;
			}
			set
			{
				error_ = value;
			}
		}

		public string Message
		{
			get
			{
				return message_;
			}
			set
			{
				// CheckNotNull throws ArgumentNullException for null, which keeps the Length
				// checks below from failing.
				message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		public MiltarySmallInfo MiltarySmallAllInfo
		{
			get
			{
				return miltarySmallAllInfo_;
			}
			set
			{
				miltarySmallAllInfo_ = value;
			}
		}

		private static readonly Google.Protobuf.MessageParser<L2C_GetMiltarySmallInfo> _parser = new Google.Protobuf.MessageParser<L2C_GetMiltarySmallInfo>(() => (L2C_GetMiltarySmallInfo)MessagePool.Instance.Fetch(typeof(L2C_GetMiltarySmallInfo)));

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// Tag 18 is field 2 with length-delimited type. WriteMessage writes the nested
			// object's size before its bytes, so a reader can find where it ends.
			if (miltarySmallAllInfo_ != null)
			{
				output.WriteRawTag(18);
				output.WriteMessage(MiltarySmallAllInfo);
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
				// The bytes 226, 5 encode tag 738 (0x62 + 5 × 128), which is field 92 with
				// length-delimited type, used for the string.
				output.WriteRawTag(226, 5);
				output.WriteString(Message);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (RpcId != 0)
			{
				num += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0)
			{
				num += 2 + CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0)
			{
				num += 2 + CodedOutputStream.ComputeStringSize(Message);
			}
			if (miltarySmallAllInfo_ != null)
			{
				// ComputeMessageSize counts the length prefix as well as the body. A nested object
				// of 5 bytes therefore adds 1 + 1 + 5 = 7.
				num += 1 + CodedOutputStream.ComputeMessageSize(MiltarySmallAllInfo);
			}
			return num;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			if (miltarySmallAllInfo_ != null)
			{
				// Anyone still holding the old nested object after this call holds something that
				// has been handed back to the pool.
				MessagePool.Instance.Recycle(miltarySmallAllInfo_);
				miltarySmallAllInfo_ = null;
			}
			RpcId = 0;
			Error = 0;
			Message = "";
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				switch (num)
				{
				case 18u:
					if (miltarySmallAllInfo_ == null)
					{
						// This object is created with new, not fetched from MessagePool.
						miltarySmallAllInfo_ = new MiltarySmallInfo();
					}
					// ReadMessage runs MiltarySmallInfo.MergeFrom, which resets that object first.
					// A second tag 18 therefore replaces the earlier contents instead of adding to
					// them.
					input.ReadMessage(miltarySmallAllInfo_);
					break;
				case 720u:
					RpcId = input.ReadInt32();
					break;
				case 728u:
					Error = input.ReadInt32();
					break;
				case 738u:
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
