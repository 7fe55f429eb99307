/*
 * Holds a request for one record, selected by DataId, together with the RpcId and UserId fields,
 * and converts it to and from protobuf wire bytes. WriteTo and MergeFrom are mirror images.
 * CalculateSize must agree with WriteTo byte for byte. A field holding zero is left off the wire
 * and reads back as zero, so zero and absent cannot be told apart.
 */
using Google.Protobuf;
namespace ETHotfix
{
	//获取军团战斗记录中战斗详情返回外部调用
	[ETModel.Message(22051)]
	public class C2L_GetMiltaryRecordDataInfo : Google.Protobuf.IMessage, IUserRequest, IRequest, IMessage
	{
		private int rpcId_;

		private long userId_;

		private int dataId_;

		public static Google.Protobuf.MessageParser<C2L_GetMiltaryRecordDataInfo> Parser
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

		public int DataId
		{
			get
			{
				return dataId_;
			}
			set
			{
				dataId_ = value;
			}
		}

		/// <summary>
		/// Parsed instances are obtained from MessagePool.Instance.Fetch rather than a constructor.
		/// </summary>
		private static readonly Google.Protobuf.MessageParser<C2L_GetMiltaryRecordDataInfo> _parser = new Google.Protobuf.MessageParser<C2L_GetMiltaryRecordDataInfo>(() => (C2L_GetMiltaryRecordDataInfo)MessagePool.Instance.Fetch(typeof(C2L_GetMiltaryRecordDataInfo)));

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (DataId != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(DataId);
			}
			if (RpcId != 0)
			{
				// The bytes 208, 5 are the varint form of tag 720 (0x50 + 5 × 128), which is field
				// 90 with varint type. The bytes 216, 5 likewise encode 728, which is field 91.
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (UserId != 0L)
			{
				output.WriteRawTag(216, 5);
				output.WriteInt64(UserId);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (RpcId != 0)
			{
				// Field numbers 16 and above need a two-byte tag, hence the 2. For example, RpcId
				// 1 costs 2 + 1 = 3 bytes. A negative DataId is sign-extended to a ten-byte
				// varint, so it costs 1 + 10 = 11 bytes.
				num += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (UserId != 0L)
			{
				num += 2 + CodedOutputStream.ComputeInt64Size(UserId);
			}
			if (DataId != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(DataId);
			}
			return num;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// Every field is reset before reading, so a tag missing from the input leaves zero
			// rather than a stale value. The loop ends when ReadTag returns 0 at the end of input.
			DataId = 0;
			RpcId = 0;
			UserId = 0L;
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				switch (num)
				{
				case 8u:
					DataId = input.ReadInt32();
					break;
				case 720u:
					RpcId = input.ReadInt32();
					break;
				case 728u:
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
