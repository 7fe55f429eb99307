/*
 * Five pooled protobuf message classes, each holding flat number, bool and string fields and
 * converting them to and from the protobuf wire format by hand. In every class, WriteTo emits a
 * tag and then the value for each field that differs from its zero or empty default, and
 * CalculateSize must add up exactly the same bytes so a caller can size a buffer before writing.
 * MergeFrom first resets every field, then reads tags until the stream returns 0, handling each
 * tag it knows and skipping any it does not. Each static Parser takes its instances from
 * MessagePool instead of constructing them, which is why the reset at the top of MergeFrom
 * matters.
 */
using Google.Protobuf;
namespace ETHotfix
{
	/// <summary>
	/// Seven fields numbered 1 to 7 on the wire. Each tag is the field number shifted left three
	/// bits, ORed with wire type 0 for varints or 2 for strings, so MapName at field 2 gets
	/// 2&lt;&lt;3|2 = 18 and IsEnable at field 7 gets 7&lt;&lt;3|0 = 56.
	/// </summary>
	[ETModel.Message(18008)]
	public class LobbyMapInfo : Google.Protobuf.IMessage, IMessage
	{
		/// <summary>
		/// The factory passed to MessageParser asks MessagePool.Instance.Fetch for the object
		/// instead of calling new, so whatever object the pool supplies is the one MergeFrom fills;
		/// that is why MergeFrom clears every field before reading.
		/// </summary>
		private static readonly MessageParser<LobbyMapInfo> _parser = new MessageParser<LobbyMapInfo>(() => (LobbyMapInfo)MessagePool.Instance.Fetch(typeof(LobbyMapInfo)));
		public static MessageParser<LobbyMapInfo> Parser { get { return _parser; } }
		private long id_;
		public long Id
		{
			get { return id_; }
			set { this.id_ = value; }
		}

		/// <summary>
		/// Starts as the empty string, and the setter rejects null through
		/// ProtoPreconditions.CheckNotNull, so MapName is never null and WriteTo and CalculateSize
		/// can read MapName.Length without a null check.
		/// </summary>
		private string mapName_ = "";
		public string MapName
		{
			get { return mapName_; }
			set
			{
				this.mapName_ = ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		private long minGod_;
		public long MinGod
		{
			get { return minGod_; }
			set { this.minGod_ = value; }
		}

		private long maxGod_;
		public long MaxGod
		{
			get { return maxGod_; }
			set { this.maxGod_ = value; }
		}

		private int minWeaponLevel_;
		public int MinWeaponLevel
		{
			get { return minWeaponLevel_; }
			set { this.minWeaponLevel_ = value; }
		}

		private int maxWeaponLevel_;
		public int MaxWeaponLevel
		{
			get { return maxWeaponLevel_; }
			set { this.maxWeaponLevel_ = value; }
		}
		/// <summary>
		/// IsEnable is an int rather than a bool, so any nonzero value is written as a varint under
		/// field 7, and a zero value is not sent at all.
		/// </summary>
		private int isEnable_;
		public int IsEnable
		{
			get { return isEnable_; }
			set { this.isEnable_ = value; }
		}

		/// <summary>
		/// Writes fields in ascending field-number order, each behind a default check, so an object
		/// with every field at zero or empty writes nothing. The tag bytes here must match the case
		/// labels in MergeFrom and the sizes counted in CalculateSize, or the other side treats the
		/// value as an unknown field.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			// An Id of 0 cannot be told apart from a missing field: it is not written here, and it
			// comes back as 0 because MergeFrom resets id_.
			if (Id != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(Id);
			}

			if (MapName.Length != 0)
			{
				output.WriteRawTag(18);
				output.WriteString(MapName);
			}

			if (MinGod != 0L)
			{
				output.WriteRawTag(24);
				output.WriteInt64(MinGod);
			}

			if (MaxGod != 0L)
			{
				output.WriteRawTag(32);
				output.WriteInt64(MaxGod);
			}

			if (MinWeaponLevel != 0)
			{
				output.WriteRawTag(40);
				output.WriteInt32(MinWeaponLevel);
			}

			if (MaxWeaponLevel != 0)
			{
				output.WriteRawTag(48);
				output.WriteInt32(MaxWeaponLevel);
			}

			if (IsEnable != 0)
			{
				output.WriteRawTag(56);
				output.WriteInt32(IsEnable);
			}
		}

		/// <summary>
		/// Mirrors WriteTo branch for branch; the leading 1 in each term is the one-byte tag, valid
		/// because every field number here is below 16. Example: Id = 300 adds 1 + 2 (300 needs two
		/// varint bytes) and MapName = "abc" adds 1 + 4 (one length byte plus three UTF-8 bytes),
		/// totalling 8 when the other fields are zero.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (Id != 0L)
			{
				// ComputeInt64Size returns 1 to 10 bytes depending on magnitude, and a negative
				// value always takes the full 10.
				size += 1 + CodedOutputStream.ComputeInt64Size(Id);
			}

			if (MapName.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(MapName);
			}

			if (MinGod != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(MinGod);
			}

			if (MaxGod != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(MaxGod);
			}

			// Negative int32 values are sign-extended by WriteInt32 to ten varint bytes, and
			// ComputeInt32Size counts the same ten, so the two methods stay in agreement.
			if (MinWeaponLevel != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(MinWeaponLevel);
			}

			if (MaxWeaponLevel != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(MaxWeaponLevel);
			}

			if (IsEnable != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(IsEnable);
			}

			return size;
		}
		/// <summary>
		/// Unlike a usual protobuf merge, every field is reset to its default first, so the call
		/// replaces the object's contents instead of combining them with earlier values; fields
		/// absent from the input end up zero or empty.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			id_ = 0L;
			mapName_ = "";
			minGod_ = 0L;
			maxGod_ = 0L;
			minWeaponLevel_ = 0;
			maxWeaponLevel_ = 0;
			isEnable_=0;

			uint tag;
			// ReadTag returns 0 at the end of the input, which ends the loop; a field that appears
			// twice is read twice and the later value wins.
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					// An unrecognized tag, including a known field number sent with a different
					// wire type, is passed to SkipLastField so the reader stays aligned on the
					// next field.
					default:
						input.SkipLastField();
						break;
					case 8:
						{
							Id = input.ReadInt64();
							break;
						}

					case 18:
						{
							// The decoded text goes through the MapName setter, so the not-null
							// check also applies to values read from the stream.
							MapName = input.ReadString();
							break;
						}

					case 24:
						{
							MinGod = input.ReadInt64();
							break;
						}

					case 32:
						{
							MaxGod = input.ReadInt64();
							break;
						}

					case 40:
						{
							MinWeaponLevel = input.ReadInt32();
							break;
						}

					case 48:
						{
							MaxWeaponLevel = input.ReadInt32();
							break;
						}
					case 56:
						{
							IsEnable = input.ReadInt32();
							break;
						}
				}
			}
		}

	}

	/// <summary>
	/// Ten fields numbered 1 to 10. Name at field 3 uses tag 3&lt;&lt;3|2 = 26 and PrefabName at
	/// field 5 uses 5&lt;&lt;3|2 = 42, while the number and bool fields use wire type 0.
	/// </summary>
	[ETModel.Message(18009)]
	public class Monster : Google.Protobuf.IMessage, IMessage
	{
		/// <summary>
		/// As with LobbyMapInfo, parsed Monster objects are fetched from MessagePool, so MergeFrom
		/// must clear all ten fields before reading.
		/// </summary>
		private static readonly MessageParser<Monster> _parser = new MessageParser<Monster>(() => (Monster)MessagePool.Instance.Fetch(typeof(Monster)));
		public static MessageParser<Monster> Parser { get { return _parser; } }

		private long monsterId_;
		public long MonsterId
		{
			get { return monsterId_; }
			set { this.monsterId_ = value; }
		}

		private int level_;
		public int Level
		{
			get { return level_; }
			set { this.level_ = value; }
		}

		private string name_ = "";
		public string Name
		{
			get { return name_; }
			set
			{
				this.name_ = ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		private long hP_;
		public long HP
		{
			get { return hP_; }
			set { this.hP_ = value; }
		}
		private string prefabName_ = "";
		public string PrefabName
		{
			get { return prefabName_; }
			set
			{
				this.prefabName_ = ProtoPreconditions.CheckNotNull(value, "value");
			}
		}
		/// <summary>
		/// The bool is only written when true; false is the default and is sent as nothing.
		/// </summary>
		private bool isBoos_;
		public bool IsBoos
		{
			get { return isBoos_; }
			set { this.isBoos_ = value; }
		}

		private int liveTime_;
		public int LiveTime
		{
			get { return liveTime_; }
			set { this.liveTime_ = value; }
		}

		private long goodReward_;
		public long GoodReward
		{
			get { return goodReward_; }
			set { this.goodReward_ = value; }
		}

		private int redDiamondReward_;
		public int RedDiamondReward
		{
			get { return redDiamondReward_; }
			set { this.redDiamondReward_ = value; }
		}

		private int quality_;
		public int Quality
		{
			get { return quality_; }
			set { this.quality_ = value; }
		}



		/// <summary>
		/// Field order and tags here must stay in step with CalculateSize and the case labels in
		/// MergeFrom; changing a tag in only one place leaves the reader skipping that field as
		/// unknown.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (MonsterId != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(MonsterId);
			}

			if (Level != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Level);
			}

			if (Name.Length != 0)
			{
				output.WriteRawTag(26);
				output.WriteString(Name);
			}

			if (HP != 0L)
			{
				output.WriteRawTag(32);
				output.WriteInt64(HP);
			}
			if (PrefabName.Length != 0)
			{
				output.WriteRawTag(42);
				output.WriteString(PrefabName);
			}

			if (IsBoos)
			{
				output.WriteRawTag(48);
				output.WriteBool(IsBoos);
			}

			if (LiveTime != 0)
			{
				output.WriteRawTag(56);
				output.WriteInt32(LiveTime);
			}

			if (GoodReward != 0L)
			{
				output.WriteRawTag(64);
				output.WriteInt64(GoodReward);
			}

			if (RedDiamondReward != 0)
			{
				output.WriteRawTag(72);
				output.WriteInt32(RedDiamondReward);
			}

			if (Quality != 0)
			{
				output.WriteRawTag(80);
				output.WriteInt32(Quality);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (MonsterId != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(MonsterId);
			}

			if (Level != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Level);
			}

			if (Name.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(Name);
			}

			if (HP != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(HP);
			}

			if (PrefabName.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(PrefabName);
			}

			// A true bool is encoded as the single varint byte 1, so its size is the tag plus one
			// byte with no Compute call.
			if (IsBoos)
			{
				size += 1 + 1;
			}

			if (LiveTime != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(LiveTime);
			}

			if (GoodReward != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(GoodReward);
			}

			if (RedDiamondReward != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(RedDiamondReward);
			}

			if (Quality != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Quality);
			}

			return size;
		}
		/// <summary>
		/// Resets all ten fields, with both strings going back to empty rather than null, so an
		/// object taken from the pool keeps no values from an earlier message.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			monsterId_ = 0L;
			level_ = 0;
			name_ = "";
			hP_ = 0L;
			prefabName_ = "";
			isBoos_ = false;
			liveTime_ = 0;
			goodReward_ = 0L;
			redDiamondReward_ = 0;
			quality_ = 0;

			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						{
							MonsterId = input.ReadInt64();
							break;
						}

					case 16:
						{
							Level = input.ReadInt32();
							break;
						}

					case 26:
						{
							Name = input.ReadString();
							break;
						}

					case 32:
						{
							HP = input.ReadInt64();
							break;
						}
					case 42:
						{
							PrefabName = input.ReadString();
							break;
						}

					case 48:
						{
							// ReadBool treats any nonzero varint as true.
							IsBoos = input.ReadBool();
							break;
						}

					case 56:
						{
							LiveTime = input.ReadInt32();
							break;
						}

					case 64:
						{
							GoodReward = input.ReadInt64();
							break;
						}

					case 72:
						{
							RedDiamondReward = input.ReadInt32();
							break;
						}

					case 80:
						{
							Quality = input.ReadInt32();
							break;
						}
				}
			}
		}

	}

	/// <summary>
	/// Nine fields numbered 1 to 9. Level here is 64-bit and written with WriteInt64, unlike
	/// Monster's 32-bit Level, and the last field Effect uses tag 9&lt;&lt;3|2 = 74.
	/// </summary>
	[ETModel.Message(18010)]
	public class CannonMultipleInfo : Google.Protobuf.IMessage, IMessage
	{
		private static readonly MessageParser<CannonMultipleInfo> _parser = new MessageParser<CannonMultipleInfo>(() => (CannonMultipleInfo)MessagePool.Instance.Fetch(typeof(CannonMultipleInfo)));
		public static MessageParser<CannonMultipleInfo> Parser { get { return _parser; } }
		private long level_;
		public long Level
		{
			get { return level_; }
			set { this.level_ = value; }
		}

		private bool isUnLock_;
		public bool IsUnLock
		{
			get { return isUnLock_; }
			set { this.isUnLock_ = value; }
		}

		private bool isEquip_;
		public bool IsEquip
		{
			get { return isEquip_; }
			set { this.isEquip_ = value; }
		}

		private string prefabPath_ = "";
		public string PrefabPath
		{
			get { return prefabPath_; }
			set
			{
				this.prefabPath_ = ProtoPreconditions.CheckNotNull(value, "value");
			}
		}
		private string name_ = "";
		public string Name
		{
			get { return name_; }
			set
			{
				this.name_ = ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		private int quality_;
		public int Quality
		{
			get { return quality_; }
			set { this.quality_ = value; }
		}

		private int cannonMultipleId_;
		public int CannonMultipleId
		{
			get { return cannonMultipleId_; }
			set { this.cannonMultipleId_ = value; }
		}

		private int unLockRedDiamond_;
		public int UnLockRedDiamond
		{
			get { return unLockRedDiamond_; }
			set { this.unLockRedDiamond_ = value; }
		}
		private string effect_ = "";
		public string Effect
		{
			get { return effect_; }
			set
			{
				this.effect_ = ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		/// <summary>
		/// The two bools at fields 2 and 3 are each written only when true; the three strings use
		/// wire type 2, giving tags 34, 42 and 74.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (Level != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(Level);
			}

			if (IsUnLock)
			{
				output.WriteRawTag(16);
				output.WriteBool(IsUnLock);
			}

			if (IsEquip)
			{
				output.WriteRawTag(24);
				output.WriteBool(IsEquip);
			}

			if (PrefabPath.Length != 0)
			{
				output.WriteRawTag(34);
				output.WriteString(PrefabPath);
			}

			if (Name.Length != 0)
			{
				output.WriteRawTag(42);
				output.WriteString(Name);
			}

			if (Quality != 0)
			{
				output.WriteRawTag(48);
				output.WriteInt32(Quality);
			}

			if (CannonMultipleId != 0)
			{
				output.WriteRawTag(56);
				output.WriteInt32(CannonMultipleId);
			}

			if (UnLockRedDiamond != 0)
			{
				output.WriteRawTag(64);
				output.WriteInt32(UnLockRedDiamond);
			}

			if (Effect.Length != 0)
			{
				output.WriteRawTag(74);
				output.WriteString(Effect);
			}
		}

		/// <summary>
		/// Example: Level = 5, IsUnLock = true and Name = "ab" give (1 + 1) + (1 + 1) + (1 + 3) = 8
		/// bytes, matching what WriteTo emits for the same values.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (Level != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Level);
			}

			if (IsUnLock)
			{
				size += 1 + 1;
			}

			if (IsEquip)
			{
				size += 1 + 1;
			}

			if (PrefabPath.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(PrefabPath);
			}

			if (Name.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(Name);
			}

			if (Quality != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Quality);
			}

			if (CannonMultipleId != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(CannonMultipleId);
			}

			if (UnLockRedDiamond != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(UnLockRedDiamond);
			}

			if (Effect.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(Effect);
			}

			return size;
		}
		/// <summary>
		/// Because of this reset, a message that omits IsEquip yields false even if this object had
		/// IsEquip set before the call.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			level_ = 0L;
			isUnLock_ = false;
			isEquip_ = false;
			prefabPath_ = "";
			name_ = "";
			quality_ = 0;
			cannonMultipleId_ = 0;
			unLockRedDiamond_ = 0;
			effect_ = "";

			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						{
							Level = input.ReadInt64();
							break;
						}

					case 16:
						{
							IsUnLock = input.ReadBool();
							break;
						}

					case 24:
						{
							IsEquip = input.ReadBool();
							break;
						}
					case 34:
						{
							PrefabPath = input.ReadString();
							break;
						}
					case 42:
						{
							Name = input.ReadString();
							break;
						}

					case 48:
						{
							Quality = input.ReadInt32();
							break;
						}

					case 56:
						{
							CannonMultipleId = input.ReadInt32();
							break;
						}

					case 64:
						{
							UnLockRedDiamond = input.ReadInt32();
							break;
						}

					case 74:
						{
							Effect = input.ReadString();
							break;
						}
				}
			}
		}

	}


	/// <summary>
	/// Ten fields numbered 1 to 10. Here field 1 is a string (NickName, tag 1&lt;&lt;3|2 = 10), and
	/// UnLockRedDiamond is 64-bit, whereas CannonMultipleInfo carries it as 32-bit.
	/// </summary>
	[ETModel.Message(18011)]
	public class BatteryInfo : Google.Protobuf.IMessage, IMessage
	{
		private static readonly MessageParser<BatteryInfo> _parser = new MessageParser<BatteryInfo>(() => (BatteryInfo)MessagePool.Instance.Fetch(typeof(BatteryInfo)));
		public static MessageParser<BatteryInfo> Parser { get { return _parser; } }

		private string nickName_ = "";
		public string NickName
		{
			get { return nickName_; }
			set
			{
				this.nickName_ = ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		private bool isUnLock_;
		public bool IsUnLock
		{
			get { return isUnLock_; }
			set { this.isUnLock_ = value; }
		}

		private bool isInBattle_;
		public bool IsInBattle
		{
			get { return isInBattle_; }
			set { this.isInBattle_ = value; }
		}
		private string prefabPath_ = "";
		public string PrefabPath
		{
			get { return prefabPath_; }
			set
			{
				this.prefabPath_ = ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		private int batteryId_;
		public int BatteryId
		{
			get { return batteryId_; }
			set { this.batteryId_ = value; }
		}

		private long unLockRedDiamond_;
		public long UnLockRedDiamond
		{
			get { return unLockRedDiamond_; }
			set { this.unLockRedDiamond_ = value; }
		}

		private string picture_ = "";
		public string Picture
		{
			get { return picture_; }
			set
			{
				this.picture_ = ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		private int critLevel_;
		public int CritLevel
		{
			get { return critLevel_; }
			set { this.critLevel_ = value; }
		}

		private int critDamageLevel_;
		public int CritDamageLevel
		{
			get { return critDamageLevel_; }
			set { this.critDamageLevel_ = value; }
		}

		private int damageAddLevel_;
		public int DamageAddLevel
		{
			get { return damageAddLevel_; }
			set { this.damageAddLevel_ = value; }
		}

		/// <summary>
		/// Picture at field 7 is a string, so its tag is 7&lt;&lt;3|2 = 58 rather than the 56 a
		/// varint at field 7 would get.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (NickName.Length != 0)
			{
				output.WriteRawTag(10);
				output.WriteString(NickName);
			}

			if (IsUnLock)
			{
				output.WriteRawTag(16);
				output.WriteBool(IsUnLock);
			}

			if (IsInBattle)
			{
				output.WriteRawTag(24);
				output.WriteBool(IsInBattle);
			}

			if (PrefabPath.Length != 0)
			{
				output.WriteRawTag(34);
				output.WriteString(PrefabPath);
			}

			if (BatteryId != 0)
			{
				output.WriteRawTag(40);
				output.WriteInt32(BatteryId);
			}

			if (UnLockRedDiamond != 0L)
			{
				output.WriteRawTag(48);
				output.WriteInt64(UnLockRedDiamond);
			}

			if (Picture.Length != 0)
			{
				output.WriteRawTag(58);
				output.WriteString(Picture);
			}

			if (CritLevel != 0)
			{
				output.WriteRawTag(64);
				output.WriteInt32(CritLevel);
			}

			if (CritDamageLevel != 0)
			{
				output.WriteRawTag(72);
				output.WriteInt32(CritDamageLevel);
			}

			if (DamageAddLevel != 0)
			{
				output.WriteRawTag(80);
				output.WriteInt32(DamageAddLevel);
			}
		}

		/// <summary>
		/// Each term adds 1 for the tag plus the value size, and a term appears only when WriteTo
		/// would write that field, so the total equals the written length.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (NickName.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(NickName);
			}

			if (IsUnLock)
			{
				size += 1 + 1;
			}

			if (IsInBattle)
			{
				size += 1 + 1;
			}

			if (PrefabPath.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(PrefabPath);
			}

			if (BatteryId != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(BatteryId);
			}

			if (UnLockRedDiamond != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(UnLockRedDiamond);
			}

			if (Picture.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(Picture);
			}

			if (CritLevel != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(CritLevel);
			}

			if (CritDamageLevel != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(CritDamageLevel);
			}

			if (DamageAddLevel != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(DamageAddLevel);
			}

			return size;
		}
		/// <summary>
		/// Strings are reset to empty rather than null so the Length checks in WriteTo and
		/// CalculateSize stay valid after decoding input that omits them.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			nickName_ = "";
			isUnLock_ = false;
			isInBattle_ = false;
			prefabPath_ = "";
			batteryId_ = 0;
			unLockRedDiamond_ = 0L;
			picture_ = "";
			critLevel_ = 0;
			critDamageLevel_ = 0;
			damageAddLevel_ = 0;

			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 10:
						{
							NickName = input.ReadString();
							break;
						}

					case 16:
						{
							IsUnLock = input.ReadBool();
							break;
						}

					case 24:
						{
							IsInBattle = input.ReadBool();
							break;
						}
					case 34:
						{
							PrefabPath = input.ReadString();
							break;
						}
					case 40:
						{
							BatteryId = input.ReadInt32();
							break;
						}

					case 48:
						{
							UnLockRedDiamond = input.ReadInt64();
							break;
						}

					case 58:
						{
							Picture = input.ReadString();
							break;
						}

					case 64:
						{
							CritLevel = input.ReadInt32();
							break;
						}

					case 72:
						{
							CritDamageLevel = input.ReadInt32();
							break;
						}

					case 80:
						{
							DamageAddLevel = input.ReadInt32();
							break;
						}
				}
			}
		}

	}

	/// <summary>
	/// Carries only RpcId, at field number 90, which is too large for a one-byte tag.
	/// </summary>
	[ETModel.Message(18012)]
	public class C2G_ReturnLobby_Ntt : Google.Protobuf.IMessage, IMessage
	{
		private static readonly MessageParser<C2G_ReturnLobby_Ntt> _parser = new MessageParser<C2G_ReturnLobby_Ntt>(() => (C2G_ReturnLobby_Ntt)MessagePool.Instance.Fetch(typeof(C2G_ReturnLobby_Ntt)));
		public static MessageParser<C2G_ReturnLobby_Ntt> Parser { get { return _parser; } }
		private int rpcId_;
		public int RpcId { get { return rpcId_; } set { rpcId_ = value; } }
		public void WriteTo(CodedOutputStream output)
		{
			if (RpcId != 0)
			{
				// Tag 90<<3|0 = 720 does not fit in seven bits, so it goes out as two varint
				// bytes: 208 (720 & 127 = 80, plus the continuation bit 128) and then 5 (720 >>
				// 7).
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
		}
		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0)
			{
				// The constant 2 is the length of that two-byte tag; RpcId = 1 gives 2 + 1 = 3
				// bytes and RpcId = 300 gives 2 + 2 = 4.
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			return size;
		}
		public void MergeFrom(CodedInputStream input)
		{
			// Resetting first means input without tag 720 leaves RpcId at 0.
			rpcId_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				// ReadTag returns the decoded tag value, so the comparison is against 720 rather
				// than the raw bytes 208 and 5; any other tag is skipped and the loop moves on.
				if (tag != 720u)
				{
					input.SkipLastField();
					continue;
				}
				// If tag 720 appears more than once, the last value read is kept.
				RpcId = input.ReadInt32();
			}
		}
	}
}
