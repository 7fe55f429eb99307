/*
 * Holds one record made of five numeric fields followed by a list of MiltaryPlayerInfo members,
 * and moves it to and from protobuf bytes. The scalars use fields 1 to 5, all varint with one-byte
 * tags. The member list is field 6 and is written after them. Instances appear as elements of the
 * L2C_GetPlayerMiltary list. On reading, old members are returned to MessagePool before new ones
 * are appended.
 */
using Google.Protobuf;
namespace ETHotfix
{
	/// <summary>
	/// 个人玩家军团数据
	/// </summary>
	[ETModel.Message(22045)]
	public class Miltary : Google.Protobuf.IMessage
	{
		/// <summary>
		/// Starts empty rather than null, so serialization can iterate it directly.
		/// </summary>
		private Google.Protobuf.Collections.RepeatedField<MiltaryPlayerInfo> playerInofs_ = new Google.Protobuf.Collections.RepeatedField<MiltaryPlayerInfo>();

		private int miltaryId_;

		private int roomNumber_;

		private int friendCircleId_;

		private long toyGameId_;

		private long time_;

		public static Google.Protobuf.MessageParser<Miltary> Parser
		{
			get
			{
				return _parser;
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

		public int RoomNumber
		{
			get
			{
				return roomNumber_;
			}
			set
			{
				roomNumber_ = value;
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

		public long ToyGameId
		{
			get
			{
				return toyGameId_;
			}
			set
			{
				toyGameId_ = value;
			}
		}

		public long Time
		{
			get
			{
				return time_;
			}
			set
			{
				time_ = value;
			}
		}

		public Google.Protobuf.Collections.RepeatedField<MiltaryPlayerInfo> PlayerInofs
		{
			get
			{
				return playerInofs_;
			}
			set
			{
				playerInofs_ = value;
			}
		}

		/// <summary>
		/// Instances made through this parser come from MessagePool.Instance.Fetch.
		/// </summary>
		private static readonly Google.Protobuf.MessageParser<Miltary> _parser = new Google.Protobuf.MessageParser<Miltary>(() => (Miltary)MessagePool.Instance.Fetch(typeof(Miltary)));

		/// <summary>
		/// Tag 50 is field 6 with length-delimited type (6 &lt;&lt; 3 | 2). Each member is decoded
		/// through MiltaryPlayerInfo.Parser.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<MiltaryPlayerInfo> _repeated_playerInofs_codec = Google.Protobuf.FieldCodec.ForMessage(50u, MiltaryPlayerInfo.Parser);

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (MiltaryId != 0)
			{
				// The tags 8, 16, 24, 32 and 40 are fields 1 to 5 with varint type. Each one is
				// written only when its value is nonzero.
				output.WriteRawTag(8);
				output.WriteInt32(MiltaryId);
			}
			if (RoomNumber != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(RoomNumber);
			}
			if (FriendCircleId != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(FriendCircleId);
			}
			if (ToyGameId != 0L)
			{
				output.WriteRawTag(32);
				output.WriteInt64(ToyGameId);
			}
			if (Time != 0L)
			{
				output.WriteRawTag(40);
				output.WriteInt64(Time);
			}
			// The member list is written last. It contributes nothing when empty and one tag-50
			// entry per member otherwise.
			playerInofs_.WriteTo(output, _repeated_playerInofs_codec);
		}

		public int CalculateSize()
		{
			int num = 0;
			if (MiltaryId != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(MiltaryId);
			}
			if (RoomNumber != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(RoomNumber);
			}
			if (FriendCircleId != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(FriendCircleId);
			}
			if (ToyGameId != 0L)
			{
				num += 1 + CodedOutputStream.ComputeInt64Size(ToyGameId);
			}
			if (Time != 0L)
			{
				// For example, a Time of 1,000,000,000,000 needs 40 bits, which is six 7-bit
				// varint groups, so it costs 1 + 6 = 7 bytes.
				num += 1 + CodedOutputStream.ComputeInt64Size(Time);
			}
			return num + playerInofs_.CalculateSize(_repeated_playerInofs_codec);
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// The scalars are reset and the members recycled before reading, so a pooled Miltary
			// carries nothing over from earlier use.
			MiltaryId = 0;
			RoomNumber = 0;
			FriendCircleId = 0;
			ToyGameId = 0L;
			Time = 0L;
			for (int i = 0; i < playerInofs_.Count; i++)
			{
				MessagePool.Instance.Recycle(playerInofs_[i]);
			}
			playerInofs_.Clear();
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				switch (num)
				{
				case 8u:
					MiltaryId = input.ReadInt32();
					break;
				case 16u:
					RoomNumber = input.ReadInt32();
					break;
				case 24u:
					FriendCircleId = input.ReadInt32();
					break;
				case 32u:
					ToyGameId = input.ReadInt64();
					break;
				case 40u:
					Time = input.ReadInt64();
					break;
				case 50u:
					// Each tag 50 occurrence appends one member, in input order.
					playerInofs_.AddEntriesFrom(input, _repeated_playerInofs_codec);
					break;
				default:
					input.SkipLastField();
					break;
				}
			}
		}
	}
}
