/*
 * Actor_GetRank is a Protocol Buffers message that carries leaderboard data and can be read back
 * from the wire. It holds three ranking lists (Gold, RedDiamond, Boss) of RankData, the caller's
 * own name, photo, ranks and amounts, per-boss damage and rank lists, and a list of BossData. It
 * also carries the RpcId, Error, Message and ActorId fields shared by the other actor messages
 * here. WriteTo and CalculateSize must agree on which fields are emitted and how large each tag
 * is. MergeFrom first wipes the instance, returning nested messages to MessagePool, and then fills
 * it from the stream.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
namespace ETHotfix
{
	/// <summary>
	/// The attribute tags this type with the number 17036; the neighbouring messages in these files
	/// use 17034, 17035 and 17037.
	/// </summary>
	[ETModel.Message(17036)]
	public class Actor_GetRank : IActorMessage, Google.Protobuf.IMessage
	{
		public static Google.Protobuf.MessageParser<Actor_GetRank> Parser { get { return _parser; } }
		/// <summary>
		/// Parse builds instances through MessagePool.Fetch rather than a constructor, so it can
		/// return an object that was used before. MergeFrom's reset step is the only thing that
		/// clears that object's old contents.
		/// </summary>
		private static readonly Google.Protobuf.MessageParser<Actor_GetRank> _parser = new Google.Protobuf.MessageParser<Actor_GetRank>(() => (Actor_GetRank)MessagePool.Instance.Fetch(typeof(Actor_GetRank)));
		
		public int RpcId { get; set; }
		public int Error { get; set; }
		private string message_ = "";
		public string Message
		{
			get { return message_; }
			// ProtoPreconditions.CheckNotNull throws on null. The empty string stands for
			// "absent", and WriteTo and CalculateSize skip it.
			set { message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
		}
		public long ActorId { get; set; }
		/// <summary>
		/// A field codec tag is (field number &lt;&lt; 3) | wire type. Here 10 = (1 &lt;&lt; 3) |
		/// 2, so Gold is field 1, written as length-delimited nested messages.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<ETHotfix.RankData> _repeated_gold_codec = Google.Protobuf.FieldCodec.ForMessage<ETHotfix.RankData>(10, ETHotfix.RankData.Parser);
		private Google.Protobuf.Collections.RepeatedField<ETHotfix.RankData> gold_ = new Google.Protobuf.Collections.RepeatedField<ETHotfix.RankData>();
		public Google.Protobuf.Collections.RepeatedField<ETHotfix.RankData> Gold
		{
			get { return gold_; }
			set { this.gold_ = value; }
		}
		private static readonly Google.Protobuf.FieldCodec<ETHotfix.RankData> _repeated_redDiamond_codec = Google.Protobuf.FieldCodec.ForMessage<ETHotfix.RankData>(18, ETHotfix.RankData.Parser);
		private Google.Protobuf.Collections.RepeatedField<ETHotfix.RankData> redDiamond_ = new Google.Protobuf.Collections.RepeatedField<ETHotfix.RankData>();
		public Google.Protobuf.Collections.RepeatedField<ETHotfix.RankData> RedDiamond
		{
			get { return redDiamond_; }
			set { this.redDiamond_ = value; }
		}
		public int SelfGoldIndex { get; set; }
		public int SelfRedDiamondIndex { get; set; }
		private string selfName_ = "";
		public string SelfName
		{
			get { return selfName_; }
			set { selfName_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
		}
		private string selfPhoto_ = "";
		public string SelfPhoto
		{
			get { return selfPhoto_; }
			set { selfPhoto_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
		}
		public long SelfGoldAmount { get; set; }
		public long SelfRedDiamondAmount { get; set; }
		private static readonly Google.Protobuf.FieldCodec<ETHotfix.RankData> _repeated_boss_codec = Google.Protobuf.FieldCodec.ForMessage<ETHotfix.RankData>(74, ETHotfix.RankData.Parser);
		private Google.Protobuf.Collections.RepeatedField<ETHotfix.RankData> boss_ = new Google.Protobuf.Collections.RepeatedField<ETHotfix.RankData>();
		public Google.Protobuf.Collections.RepeatedField<ETHotfix.RankData> Boss
		{
			get { return boss_; }
			set { this.boss_ = value; }
		}
		/// <summary>
		/// ForInt64(82) writes SelfBossDamage as field 10 in packed form: 82 = (10 &lt;&lt; 3) | 2.
		/// SelfBossIndex uses 90, which is field 11, packed.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<long> _repeated_selfBossDamage_codec = Google.Protobuf.FieldCodec.ForInt64(82);
		private Google.Protobuf.Collections.RepeatedField<long> selfBossDamage_ = new Google.Protobuf.Collections.RepeatedField<long>();
		public Google.Protobuf.Collections.RepeatedField<long> SelfBossDamage
		{
			get { return selfBossDamage_; }
			set { this.selfBossDamage_ = value; }
		}
		private static readonly Google.Protobuf.FieldCodec<int> _repeated_selfBossIndex_codec = Google.Protobuf.FieldCodec.ForInt32(90);
		private Google.Protobuf.Collections.RepeatedField<int> selfBossIndex_ = new Google.Protobuf.Collections.RepeatedField<int>();
		public Google.Protobuf.Collections.RepeatedField<int> SelfBossIndex
		{
			get { return selfBossIndex_; }
			set { this.selfBossIndex_ = value; }
		}
		private static readonly Google.Protobuf.FieldCodec<ETHotfix.BossData> _repeated_bossDataList_codec = Google.Protobuf.FieldCodec.ForMessage<ETHotfix.BossData>(98, ETHotfix.BossData.Parser);
		private Google.Protobuf.Collections.RepeatedField<ETHotfix.BossData> bossDataList_ = new Google.Protobuf.Collections.RepeatedField<ETHotfix.BossData>();
		public Google.Protobuf.Collections.RepeatedField<ETHotfix.BossData> BossDataList
		{
			get { return bossDataList_; }
			set { this.bossDataList_ = value; }
		}

		/// <summary>
		/// Scalar fields equal to 0 or "" are not written at all. A reader leaves them at the
		/// defaults its MergeFrom reset set. Repeated fields with no entries also write nothing.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			gold_.WriteTo(output, _repeated_gold_codec);
			redDiamond_.WriteTo(output, _repeated_redDiamond_codec);
			if (SelfGoldIndex != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(SelfGoldIndex);
			}
			if (SelfRedDiamondIndex != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt32(SelfRedDiamondIndex);
			}
			if (SelfName.Length != 0)
			{
				output.WriteRawTag(42);
				output.WriteString(SelfName);
			}
			if (SelfPhoto.Length != 0)
			{
				output.WriteRawTag(50);
				output.WriteString(SelfPhoto);
			}
			if (SelfGoldAmount != 0)
			{
				output.WriteRawTag(56);
				output.WriteInt64(SelfGoldAmount);
			}
			if (SelfRedDiamondAmount != 0)
			{
				output.WriteRawTag(64);
				output.WriteInt64(SelfRedDiamondAmount);
			}
			boss_.WriteTo(output, _repeated_boss_codec);
			selfBossDamage_.WriteTo(output, _repeated_selfBossDamage_codec);
			selfBossIndex_.WriteTo(output, _repeated_selfBossIndex_codec);
			bossDataList_.WriteTo(output, _repeated_bossDataList_codec);
			if (RpcId != 0)
			{
				// The bytes 208, 5 are the two-byte varint of tag 720. The low seven bits of 720
				// are 80, plus the continuation bit gives 208, and 720 >> 7 = 5. So 720 is field
				// 90, varint, and the next three tags are fields 91, 92 and 93.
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
			if (ActorId != 0)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		/// <summary>
		/// CalculateSize adds the same fields as WriteTo but in a different order, which does not
		/// change the sum. The four shared fields cost 2 bytes of tag each, and every other scalar
		/// costs 1 byte of tag.
		/// </summary>
		public int CalculateSize()
		{
			var size = 0;
			if (RpcId != 0)
			{
				// For example, RpcId = 300 adds 2 + 2 = 4 bytes. Error = -1 adds 2 + 10 = 12
				// bytes, because a negative int32 is encoded as a ten-byte varint.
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
			if (ActorId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			size += gold_.CalculateSize(_repeated_gold_codec);
			size += redDiamond_.CalculateSize(_repeated_redDiamond_codec);
			if (SelfGoldIndex != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(SelfGoldIndex);
			}
			if (SelfRedDiamondIndex != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(SelfRedDiamondIndex);
			}
			if (SelfName.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(SelfName);
			}
			if (SelfPhoto.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(SelfPhoto);
			}
			if (SelfGoldAmount != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(SelfGoldAmount);
			}
			if (SelfRedDiamondAmount != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(SelfRedDiamondAmount);
			}
			size += boss_.CalculateSize(_repeated_boss_codec);
			size += selfBossDamage_.CalculateSize(_repeated_selfBossDamage_codec);
			size += selfBossIndex_.CalculateSize(_repeated_selfBossIndex_codec);
			size += bossDataList_.CalculateSize(_repeated_bossDataList_codec);
			return size;
		}

		/// <summary>
		/// MergeFrom does not add to existing content. It first resets every field, so reading into
		/// a pooled instance never keeps entries from its previous use.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			uint tag;
			for (int i = 0; i < this.gold_.Count; ++i)
			{
				// Nested RankData entries go back to MessagePool before the list is cleared. The
				// caller must not keep references to them after this call.
				MessagePool.Instance.Recycle(this.gold_[i]);
			}
			this.gold_.Clear();
			for (int i = 0; i < this.redDiamond_.Count; ++i)
			{
				MessagePool.Instance.Recycle(this.redDiamond_[i]);
			}
			this.redDiamond_.Clear();
			this.SelfGoldIndex = 0;
			this.SelfRedDiamondIndex = 0;
			this.SelfName = "";
			this.SelfPhoto = "";
			this.SelfGoldAmount = 0;
			this.SelfRedDiamondAmount = 0;
			for (int i = 0; i < this.boss_.Count; ++i)
			{
				MessagePool.Instance.Recycle(this.boss_[i]);
			}
			this.boss_.Clear();
			// These two lists hold plain numbers, so they are only cleared and nothing goes back
			// to the pool.
			this.selfBossDamage_.Clear();
			this.selfBossIndex_.Clear();
			for (int i = 0; i < this.bossDataList_.Count; ++i)
			{
				MessagePool.Instance.Recycle(this.bossDataList_[i]);
			}
			this.bossDataList_.Clear();
			this.RpcId = 0;
			this.Error = 0;
			this.Message = "";
			this.ActorId = 0;
			// ReadTag returns 0 at the end of the input, which ends the loop. If a singular field
			// appears twice, the later value overwrites the earlier one.
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					case 10:
					{
						this.gold_.AddEntriesFrom(input, _repeated_gold_codec);
						break;
					}
					case 18:
					{
						this.redDiamond_.AddEntriesFrom(input, _repeated_redDiamond_codec);
						break;
					}
					case 24:
					{
						SelfGoldIndex = input.ReadInt32();
						break;
					}
					case 32:
					{
						SelfRedDiamondIndex = input.ReadInt32();
						break;
					}
					case 42:
					{
						SelfName = input.ReadString();
						break;
					}
					case 50:
					{
						SelfPhoto = input.ReadString();
						break;
					}
					case 56:
					{
						SelfGoldAmount = input.ReadInt64();
						break;
					}
					case 64:
					{
						SelfRedDiamondAmount = input.ReadInt64();
						break;
					}
					case 74:
					{
						this.boss_.AddEntriesFrom(input, _repeated_boss_codec);
						break;
					}
					// Tag 80 is field 10 sent unpacked, one varint per entry. Tag 82 is the same
					// field sent packed. AddEntriesFrom accepts both forms, and the 88/90 pair
					// below does the same for field 11.
					case 80:
					case 82:
					{
						this.selfBossDamage_.AddEntriesFrom(input, _repeated_selfBossDamage_codec);
						break;
					}
					case 88:
					case 90:
					{
						this.selfBossIndex_.AddEntriesFrom(input, _repeated_selfBossIndex_codec);
						break;
					}
					case 98:
					{
						this.bossDataList_.AddEntriesFrom(input, _repeated_bossDataList_codec);
						break;
					}
					// These are the single-byte-value forms of the two-byte tags written in
					// WriteTo: 720 RpcId, 728 Error, 738 Message (length-delimited) and 744
					// ActorId.
					case 720:
					{
						RpcId = input.ReadInt32();
						break;
					}
					case 728:
					{
						Error = input.ReadInt32();
						break;
					}
					case 738:
					{
						Message = input.ReadString();
						break;
					}
					case 744:
					{
						ActorId = input.ReadInt64();
						break;
					}
					default:
					{
						// Unknown tags are skipped rather than rejected, so a stream that has
						// extra fields still parses the fields this type knows.
						input.SkipLastField();
						break;
					}
				}
			}
		}
	}
}
