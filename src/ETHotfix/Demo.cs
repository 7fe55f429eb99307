/*
 * Defines three message classes: boss status, a plane on a route, and a new-player activity
 * record. Each class turns its fields into protocol buffer bytes and back. Every class follows the
 * same cycle: CalculateSize gives the byte count, WriteTo emits each non-default field as a tag
 * followed by its value, and MergeFrom first resets every field and then reads tags until the
 * input ends. Each class's Parser takes instances from MessagePool instead of allocating, so a
 * reused object must be fully cleared before decoding. BossData nests two RankData messages and
 * returns the old ones to the pool on each decode.
 */
namespace ETHotfix {
  [ETModel.Message(18027)]
  public class BossData: Google.Protobuf.IMessage {
    /// <summary>
    /// The parser's factory calls MessagePool.Instance.Fetch, so the object it decodes into may be
    /// a recycled instance still holding earlier values; MergeFrom clears every field first for
    /// that reason.
    /// </summary>
    private static readonly Google.Protobuf.MessageParser<BossData> _parser = new Google.Protobuf.MessageParser<BossData>(() => (BossData)MessagePool.Instance.Fetch(typeof(BossData)));
    public static Google.Protobuf.MessageParser<BossData> Parser { get { return _parser; } }

    private int bossId_;
    public int BossId {
      get { return bossId_; }
      set { bossId_ = value; }
    }

    private int currentHp_;
    public int CurrentHp {
      get { return currentHp_; }
      set { currentHp_ = value; }
    }

    private int maxHp_;
    public int MaxHp {
      get { return maxHp_; }
      set { maxHp_ = value; }
    }

    /// <summary>
    /// Starts as an empty string, never null, because the setter rejects null through CheckNotNull,
    /// and WriteTo and CalculateSize read RunTime.Length without a null check.
    /// </summary>
    private string runTime_ = "";
    public string RunTime {
      get { return runTime_; }
      set { runTime_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
    }

    private int refreshTime_;
    public int RefreshTime {
      get { return refreshTime_; }
      set { refreshTime_ = value; }
    }

    /// <summary>
    /// Null means no killer. WriteTo and CalculateSize then leave field 6 out entirely, and a
    /// decode whose bytes lack field 6 leaves it null.
    /// </summary>
    private RankData killerData_;
    public RankData KillerData {
      get { return killerData_; }
      set { killerData_ = value; }
    }

    private RankData luckyData_;
    public RankData LuckyData {
      get { return luckyData_; }
      set { luckyData_ = value; }
    }

    /// <summary>
    /// Each raw tag is the field number shifted left by three, OR'd with the wire type: 8 is field
    /// 1 varint (1&lt;&lt;3|0), 34 is field 4 length-delimited (4&lt;&lt;3|2), and 50 and 58 are
    /// fields 6 and 7 as embedded messages. Fields equal to zero, empty or null are skipped, so an
    /// all-default BossData writes zero bytes.
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (BossId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(BossId);
      }
      if (CurrentHp != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(CurrentHp);
      }
      if (MaxHp != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(MaxHp);
      }
      if (RunTime.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(RunTime);
      }
      if (RefreshTime != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(RefreshTime);
      }
      // WriteMessage writes KillerData's CalculateSize result as a varint length before its
      // fields, so any change to RankData also changes the size of this message.
      if (killerData_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(KillerData);
      }
      if (luckyData_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(LuckyData);
      }
    }

    /// <summary>
    /// When this message is nested through WriteMessage, this value becomes its length prefix, so
    /// it must test exactly the same conditions as WriteTo. Each present field costs one tag byte
    /// plus its value: BossId 5 and MaxHp 300 give (1+1)+(1+2) = 5 bytes, since 300 needs two
    /// varint bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (BossId != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(BossId);
      }
      // A negative value such as CurrentHp -1 costs 10 bytes, because int32 varints are
      // sign-extended to 64 bits.
      if (CurrentHp != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(CurrentHp);
      }
      if (MaxHp != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(MaxHp);
      }
      if (RunTime.Length != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(RunTime);
      }
      if (RefreshTime != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RefreshTime);
      }
      if (killerData_ != null) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(KillerData);
      }
      if (luckyData_ != null) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(LuckyData);
      }
      return size;
    }

    /// <summary>
    /// Resets every field before reading, so a pooled instance keeps nothing from its previous use,
    /// and any field missing from the input ends at its default rather than at an old value.
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      bossId_ = 0;
      currentHp_ = 0;
      maxHp_ = 0;
      runTime_ = "";
      refreshTime_ = 0;
      // The existing RankData is handed back to the pool before the reference is dropped. Code
      // that kept the old KillerData reference would then share an object the pool may hand out
      // again.
      if (killerData_ != null) MessagePool.Instance.Recycle(killerData_);
      killerData_ = null;
      if (luckyData_ != null) MessagePool.Instance.Recycle(luckyData_);
      luckyData_ = null;
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the end of the current nested message's
      // length, which ends the loop. Fields may arrive in any order, and a repeated scalar tag
      // overwrites the earlier value.
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          // Tags this class does not know, such as fields added by a newer sender, are skipped
          // whole by SkipLastField rather than causing a failure.
          default:
            input.SkipLastField();
            break;
          case 8: {
            BossId = input.ReadInt32();
            break;
          }
          case 16: {
            CurrentHp = input.ReadInt32();
            break;
          }
          case 24: {
            MaxHp = input.ReadInt32();
            break;
          }
          case 34: {
            RunTime = input.ReadString();
            break;
          }
          case 40: {
            RefreshTime = input.ReadInt32();
            break;
          }
          case 50: {
            // Because the field was nulled above, the first tag 50 always creates a fresh RankData
            // with new. A second tag 50 in the same input merges into that same instance, as
            // protocol buffers do for repeated embedded messages.
            if (killerData_ == null) {
              killerData_ = new RankData();
            }
            input.ReadMessage(killerData_);
            break;
          }
          case 58: {
            if (luckyData_ == null) {
              luckyData_ = new RankData();
            }
            input.ReadMessage(luckyData_);
            break;
          }
        }
      }
    }
  }
  //飞机
  [ETModel.Message(18028)]
  public class PlaneData: Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<PlaneData> _parser = new Google.Protobuf.MessageParser<PlaneData>(() => (PlaneData)MessagePool.Instance.Fetch(typeof(PlaneData)));
    public static Google.Protobuf.MessageParser<PlaneData> Parser { get { return _parser; } }

    private int planeId_;
    public int PlaneId {
      get { return planeId_; }
      set { planeId_ = value; }
    }

    private string planePrefab_ = "";
    public string PlanePrefab {
      get { return planePrefab_; }
      set { planePrefab_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
    }

    private int routeId_;
    public int RouteId {
      get { return routeId_; }
      set { routeId_ = value; }
    }

    private double speed_;
    public double Speed {
      get { return speed_; }
      set { speed_ = value; }
    }

    private long startTime_;
    public long StartTime {
      get { return startTime_; }
      set { startTime_ = value; }
    }

    private long endTime_;
    public long EndTime {
      get { return endTime_; }
      set { endTime_ = value; }
    }

    private string objectId_ = "";
    public string ObjectId {
      get { return objectId_; }
      set { objectId_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
    }

    private int level_;
    public int Level {
      get { return level_; }
      set { level_ = value; }
    }

    /// <summary>
    /// Speed uses tag 33, which is field 4 with wire type 1 (fixed 64-bit), so it is written as
    /// eight raw bytes of the double rather than as a varint; every other number in this class is a
    /// varint.
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (PlaneId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(PlaneId);
      }
      if (PlanePrefab.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(PlanePrefab);
      }
      if (RouteId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(RouteId);
      }
      if (Speed != 0D) {
        output.WriteRawTag(33);
        output.WriteDouble(Speed);
      }
      if (StartTime != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(StartTime);
      }
      if (EndTime != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(EndTime);
      }
      if (ObjectId.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(ObjectId);
      }
      if (Level != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(Level);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (PlaneId != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(PlaneId);
      }
      if (PlanePrefab.Length != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(PlanePrefab);
      }
      if (RouteId != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RouteId);
      }
      // A double always costs eight bytes, so only the one tag byte is added without a Compute
      // call; -0.0 compares equal to 0D and is therefore not written.
      if (Speed != 0D) {
        size += 1 + 8;
      }
      // StartTime and EndTime are signed 64-bit varints: small positive values take few bytes,
      // while any negative value takes 10.
      if (StartTime != 0L) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(StartTime);
      }
      if (EndTime != 0L) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(EndTime);
      }
      if (ObjectId.Length != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(ObjectId);
      }
      if (Level != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Level);
      }
      return size;
    }

    /// <summary>
    /// Clears all eight fields first, for the same pooled-reuse reason as BossData. For example, a
    /// plane decoded from bytes without field 8 ends with Level 0.
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      planeId_ = 0;
      planePrefab_ = "";
      routeId_ = 0;
      speed_ = 0D;
      startTime_ = 0L;
      endTime_ = 0L;
      objectId_ = "";
      level_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            PlaneId = input.ReadInt32();
            break;
          }
          case 18: {
            PlanePrefab = input.ReadString();
            break;
          }
          case 24: {
            RouteId = input.ReadInt32();
            break;
          }
          case 33: {
            Speed = input.ReadDouble();
            break;
          }
          case 40: {
            StartTime = input.ReadInt64();
            break;
          }
          case 48: {
            EndTime = input.ReadInt64();
            break;
          }
          case 58: {
            ObjectId = input.ReadString();
            break;
          }
          case 64: {
            Level = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
  //用户
  [ETModel.Message(18029)]
  public class NewUserActivityData: Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<NewUserActivityData> _parser = new Google.Protobuf.MessageParser<NewUserActivityData>(() => (NewUserActivityData)MessagePool.Instance.Fetch(typeof(NewUserActivityData)));
    public static Google.Protobuf.MessageParser<NewUserActivityData> Parser { get { return _parser; } }

    private int level_;
    public int Level {								//等级
      get { return level_; }
      set { level_ = value; }
    }

    private long exp_;
    public long Exp {									//经验
      get { return exp_; }
      set { exp_ = value; }
    }

		private int loginDay_;
		public int LoginDay {							//登录天数
			get { return loginDay_; }
			set { loginDay_ = value; }
		}

		private int redPacket_;
		public int RedPacket{								//领取的红包ID
			get { return redPacket_; }
			set { redPacket_ = value; }
		}

		private bool isGet_;
		public bool IsGet{										//当天是否已经领取红包
			get { return isGet_; }
			set { isGet_ = value; }
		}

		private int currentValue_;
		public int CurrentValue{							//当前值
			get { return currentValue_; }
			set { currentValue_ = value; }
		}

		private int dayGainRedDiamond_;
		public int DayGainRedDiamond{				//单日获得红钻总数
			get { return dayGainRedDiamond_; }
			set { dayGainRedDiamond_ = value; }
		}

		private int totalGainRedDiamond_;
		public int TotalGainRedDiamond{			//累计获得红钻数量
			get { return totalGainRedDiamond_; }
			set { totalGainRedDiamond_ = value; }
		}

		private int killBossCount_;
		public int KillBossCount{						//连续杀死BOSS次数
			get { return killBossCount_; }
			set { killBossCount_ = value; }
		}

		private int clearDayGiftCount_;
		public int ClearDayGiftCount{						//累计杀怪清空日礼次数(每日)
			get { return clearDayGiftCount_; }
			set { clearDayGiftCount_ = value; }
		}

		private int totalTaskFinishCount_;
		public int TotalTaskFinishCount{					//成就任务完成总数
			get { return totalTaskFinishCount_; }
			set { totalTaskFinishCount_ = value; }
		}

		private long newUserActivityConfigId_;
		public long NewUserActivityConfigId{     //ID
			get { return newUserActivityConfigId_; }
			set { newUserActivityConfigId_ = value; }
		}

		/// <summary>
		/// Field numbers run 1 to 12 in declaration order, giving tags 8 through 96 in steps of 8,
		/// all varint. IsGet is written only when true, so false and an absent field read back the
		/// same.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output) {
			if (Level != 0) {
				output.WriteRawTag(8);
				output.WriteInt32(Level);
			}
			if (Exp != 0L) {
				output.WriteRawTag(16);
				output.WriteInt64(Exp);
			}
			if (LoginDay != 0) {
				output.WriteRawTag(24);
				output.WriteInt32(LoginDay);
			}
			if (RedPacket != 0) {
				output.WriteRawTag(32);
				output.WriteInt32(RedPacket);
			}
			if (IsGet != false) {
				output.WriteRawTag(40);
				output.WriteBool(IsGet);
			}
			if (CurrentValue != 0) {
				output.WriteRawTag(48);
				output.WriteInt32(CurrentValue);
			}
			if (DayGainRedDiamond != 0) {
				output.WriteRawTag(56);
				output.WriteInt32(DayGainRedDiamond);
			}
			if (TotalGainRedDiamond != 0) {
				output.WriteRawTag(64);
				output.WriteInt32(TotalGainRedDiamond);
			}
			if (KillBossCount != 0) {
				output.WriteRawTag(72);
				output.WriteInt32(KillBossCount);
			}
			if (ClearDayGiftCount != 0) {
				output.WriteRawTag(80);
				output.WriteInt32(ClearDayGiftCount);
			}
			if (TotalTaskFinishCount != 0) {
				output.WriteRawTag(88);
				output.WriteInt32(TotalTaskFinishCount);
			}
			// Tag 96 is field 12, and it still fits in one byte because field numbers up to 15 fit
			// in a single tag byte.
			if (NewUserActivityConfigId != 0L) {
				output.WriteRawTag(96);
				output.WriteInt64(NewUserActivityConfigId);
			}
		}

		public int CalculateSize() {
			int size = 0;
			if (Level != 0) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Level);
			}
			if (Exp != 0L) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Exp);
			}
			if (LoginDay != 0) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(LoginDay);
			}
			if (RedPacket != 0) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RedPacket);
			}
			// A true bool always encodes as the single byte 1, hence the fixed 1 + 1.
			if (IsGet != false) {
				size += 1 + 1;
			}
			if (CurrentValue != 0) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(CurrentValue);
			}
			if (DayGainRedDiamond != 0) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(DayGainRedDiamond);
			}
			if (TotalGainRedDiamond != 0) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(TotalGainRedDiamond);
			}
			if (KillBossCount != 0) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(KillBossCount);
			}
			if (ClearDayGiftCount != 0) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ClearDayGiftCount);
			}
			if (TotalTaskFinishCount != 0) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(TotalTaskFinishCount);
			}
			if (NewUserActivityConfigId != 0L) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(NewUserActivityConfigId);
			}
			return size;
		}

		/// <summary>
		/// Resets all twelve fields first. Without this, a pooled object reused for a new player
		/// would keep the previous player's counters wherever the new bytes omit a field.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input) {
			level_ = 0;
			exp_ = 0L;
			loginDay_ = 0;
			redPacket_ = 0;
			isGet_ = false;
			currentValue_ = 0;
			dayGainRedDiamond_ = 0;
			totalGainRedDiamond_ = 0;
			killBossCount_ = 0;
			clearDayGiftCount_ = 0;
			totalTaskFinishCount_ = 0;
			newUserActivityConfigId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						Level = input.ReadInt32();
						break;
					}
					case 16: {
						Exp = input.ReadInt64();
						break;
					}
					case 24: {
						LoginDay = input.ReadInt32();
						break;
					}
					case 32: {
						RedPacket = input.ReadInt32();
						break;
					}
					case 40: {
						IsGet = input.ReadBool();
						break;
					}
					case 48: {
						CurrentValue = input.ReadInt32();
						break;
					}
					case 56: {
						DayGainRedDiamond = input.ReadInt32();
						break;
					}
					case 64: {
						TotalGainRedDiamond = input.ReadInt32();
						break;
					}
					case 72: {
						KillBossCount = input.ReadInt32();
						break;
					}
					case 80: {
						ClearDayGiftCount = input.ReadInt32();
						break;
					}
					case 88: {
						TotalTaskFinishCount = input.ReadInt32();
						break;
					}
					case 96: {
						NewUserActivityConfigId = input.ReadInt64();
						break;
					}
				}
			}
		}
	}
}
