/*
 * Holds a request that names a QueryUserId and a FriendCircleId in addition to the caller's RpcId
 * and UserId, and converts it to and from protobuf bytes. QueryUserId and FriendCircleId sit at
 * fields 1 and 2 with one-byte tags. RpcId and UserId sit at fields 90 and 91 with two-byte tags.
 * Fields holding zero are never written, and MergeFrom restores that zero when they are absent.
 */
using Google.Protobuf;
namespace ETHotfix
{
	[ETModel.Message(22043)]
	public class C2L_GetPlayerMiltary : Google.Protobuf.IMessage, IUserRequest, IRequest, IMessage
	{
		private int rpcId_;

		private long userId_;

		/// <summary>
		/// This is a separate value from UserId: field 1 on the wire, whereas UserId is field 91.
		/// </summary>
		private long queryUserId_;

		private int friendCircleId_;

		public static Google.Protobuf.MessageParser<C2L_GetPlayerMiltary> Parser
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

		public long QueryUserId
		{
			get
			{
				return queryUserId_;
			}
			set
			{
				queryUserId_ = value;
			}
		}

		public int FriendCircleId
		{
			get
			{
				return friendCircleId_;
			}
			set
			{
				friendCircleId_ = value;
			}
		}

		private static readonly Google.Protobuf.MessageParser<C2L_GetPlayerMiltary> _parser = new Google.Protobuf.MessageParser<C2L_GetPlayerMiltary>(() => (C2L_GetPlayerMiltary)MessagePool.Instance.Fetch(typeof(C2L_GetPlayerMiltary)));

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (QueryUserId != 0L)
			{
				// Tag 8 is field 1 varint and tag 16 is field 2 varint. Both are single bytes
				// because the field numbers are below 16.
				output.WriteRawTag(8);
				output.WriteInt64(QueryUserId);
			}
			if (FriendCircleId != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(FriendCircleId);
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
				num += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (UserId != 0L)
			{
				num += 2 + CodedOutputStream.ComputeInt64Size(UserId);
			}
			if (QueryUserId != 0L)
			{
				// For example, QueryUserId 100000 needs three varint bytes (it is at least 16384
				// and below 2097152), so the field costs 1 + 3 = 4 bytes.
				num += 1 + CodedOutputStream.ComputeInt64Size(QueryUserId);
			}
			if (FriendCircleId != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(FriendCircleId);
			}
			return num;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// All four fields are zeroed first, so a message carrying only tag 8 still leaves
			// FriendCircleId, RpcId and UserId at zero.
			QueryUserId = 0L;
			FriendCircleId = 0;
			RpcId = 0;
			UserId = 0L;
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				switch (num)
				{
				case 8u:
					QueryUserId = input.ReadInt64();
					break;
				case 16u:
					FriendCircleId = input.ReadInt32();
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
