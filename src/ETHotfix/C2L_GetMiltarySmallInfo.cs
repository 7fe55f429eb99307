/*
 * Holds a request naming one MiltaryId, plus RpcId and UserId, and serializes it with protobuf. It
 * has the same field numbers and tag bytes as the DataId request: field 1 for the id, and fields
 * 90 and 91 for RpcId and UserId. WriteTo emits nonzero fields only. CalculateSize predicts
 * exactly that output. MergeFrom clears state and then reads tags until the input ends.
 */
using Google.Protobuf;
namespace ETHotfix
{
	[ETModel.Message(22047)]
	public class C2L_GetMiltarySmallInfo : Google.Protobuf.IMessage, IUserRequest, IRequest, IMessage
	{
		private int rpcId_;

		private long userId_;

		private int miltaryId_;

		public static Google.Protobuf.MessageParser<C2L_GetMiltarySmallInfo> Parser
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

		public int MiltaryId
		{
			get
			{
				return miltaryId_;
			}
			set
			{
				miltaryId_ = value;
			}
		}

		/// <summary>
		/// Parsed instances come from MessagePool.Instance.Fetch instead of being constructed
		/// directly.
		/// </summary>
		private static readonly Google.Protobuf.MessageParser<C2L_GetMiltarySmallInfo> _parser = new Google.Protobuf.MessageParser<C2L_GetMiltarySmallInfo>(() => (C2L_GetMiltarySmallInfo)MessagePool.Instance.Fetch(typeof(C2L_GetMiltarySmallInfo)));

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (MiltaryId != 0)
			{
				// Tag 8 is field 1 with varint wire type (1 << 3 | 0). It is a single byte, unlike
				// the two-byte tags that follow.
				output.WriteRawTag(8);
				output.WriteInt32(MiltaryId);
			}
			if (RpcId != 0)
			{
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
				// For example, MiltaryId 300 needs a two-byte varint plus a one-byte tag, so 3
				// bytes. RpcId 300 costs 2 + 2 = 4 bytes.
				num += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (UserId != 0L)
			{
				num += 2 + CodedOutputStream.ComputeInt64Size(UserId);
			}
			if (MiltaryId != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(MiltaryId);
			}
			return num;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// The reset happens before reading because a pooled instance may still hold values
			// from earlier use. Tags not listed below are passed to SkipLastField and ignored.
			MiltaryId = 0;
			RpcId = 0;
			UserId = 0L;
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				switch (num)
				{
				case 8u:
					MiltaryId = input.ReadInt32();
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
