/*
 * Carries the outcome of one attack as a Protocol Buffers message: damage, the monster's id and
 * health, death, crit and one-kill flags, gold and red diamond, three lists of ItemInfo drops, and
 * the RpcId/Error/Message/ActorId fields. WriteTo emits each non-default field in field-number
 * order, ending with fields 90–93. CalculateSize returns the byte count for the same rules, and
 * the two must agree field by field. The parser gets its instances from MessagePool, so MergeFrom
 * first resets every field and hands list entries back to the pool, then reads tags until the
 * input ends.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
using ETModel;
namespace ETHotfix {
  [Message(17017)]
  public class Actor_AttackMonster: pb::IMessage, IActorMessage {
    /// <summary>
    /// The factory fetches a pooled instance instead of constructing one, so a parsed message may
    /// be a reused object. Only the reset at the top of MergeFrom stops values from an earlier use
    /// from carrying into it.
    /// </summary>
    private static readonly pb::MessageParser<Actor_AttackMonster> _parser = new pb::MessageParser<Actor_AttackMonster>(() => (Actor_AttackMonster)MessagePool.Instance.Fetch(typeof(Actor_AttackMonster)));
    public static pb::MessageParser<Actor_AttackMonster> Parser { get { return _parser; } }
    /// <summary>
    /// RpcId, Error, Message and ActorId use field numbers 90 to 93, which need two-byte tags. They
    /// are written after every payload field.
    /// </summary>
    public int RpcId { get; set; } = 0;
    public int Error { get; set; } = 0;
    string message_ = "";
    public string Message {
      get { return message_; }
      set {
        // CheckNotNull throws on null, so Message can only ever be a string, and the Length checks
        // in WriteTo and CalculateSize can rely on that.
        message_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    public long ActorId { get; set; }
    private long damage_;
    public long Damage {
      get { return damage_; }
      set {
        damage_ = value;
      }
    }
    private long monsterId_;
    public long MonsterId {
      get { return monsterId_; }
      set {
        monsterId_ = value;
      }
    }
    private long monsterHp_;
    public long MonsterHp {
      get { return monsterHp_; }
      set {
        monsterHp_ = value;
      }
    }
    private long monsterVariationHp_;
    public long MonsterVariationHp {
      get { return monsterVariationHp_; }
      set {
        monsterVariationHp_ = value;
      }
    }
    private bool isDead_;
    public bool IsDead {
      get { return isDead_; }
      set {
        isDead_ = value;
      }
    }
    private long newMonsterId_;
    public long NewMonsterId {
      get { return newMonsterId_; }
      set {
        newMonsterId_ = value;
      }
    }
    private bool isCrit_;
    public bool IsCrit {
      get { return isCrit_; }
      set {
        isCrit_ = value;
      }
    }
    private bool isOneKill_;
    public bool IsOneKill {
      get { return isOneKill_; }
      set {
        isOneKill_ = value;
      }
    }
    /// <summary>
    /// Field 9 is a double and uses the fixed 64-bit wire type 1, so its tag is 73 (9 &lt;&lt; 3 |
    /// 1). When present it always costs 1 + 8 bytes, whatever its value.
    /// </summary>
    private double bossActionPercent_;
    public double BossActionPercent {
      get { return bossActionPercent_; }
      set {
        bossActionPercent_ = value;
      }
    }
    /// <summary>
    /// Field 10 is length-delimited, so its tag is 82 (10 &lt;&lt; 3 | 2). Each ItemInfo is written
    /// as its own tag, then a length, then the nested bytes.
    /// </summary>
    private static readonly pb::FieldCodec<ItemInfo> _repeated_dropItems_codec
        = pb::FieldCodec.ForMessage(82, ItemInfo.Parser);
    private pbc::RepeatedField<ItemInfo> dropItems_ = new pbc::RepeatedField<ItemInfo>();
    public pbc::RepeatedField<ItemInfo> DropItems {
      get { return dropItems_; }
      set {
        dropItems_ = value;
      }
    }
    private long gold_;
    public long Gold {
      get { return gold_; }
      set {
        gold_ = value;
      }
    }
    private long redDiamond_;
    public long RedDiamond {
      get { return redDiamond_; }
      set {
        redDiamond_ = value;
      }
    }
    string planeObjectId_ = "";
    public string PlaneObjectId {
      get { return planeObjectId_; }
      set {
        planeObjectId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    private int level_;
    public int Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }
    private int perTime_;
    public int PerTime {
      get { return perTime_; }
      set {
        perTime_ = value;
      }
    }
    string totalRunTime_ = "";
    public string TotalRunTime {
      get { return totalRunTime_; }
      set {
        totalRunTime_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>
    /// Field 17 is length-delimited, giving tag 138 (17 &lt;&lt; 3 | 2), which takes two bytes on
    /// the wire.
    /// </summary>
    private static readonly pb::FieldCodec<ItemInfo> _repeated_percentDropItems_codec
        = pb::FieldCodec.ForMessage(138, ItemInfo.Parser);
    private pbc::RepeatedField<ItemInfo> percentDropItems_ = new pbc::RepeatedField<ItemInfo>();
    public pbc::RepeatedField<ItemInfo> PercentDropItems {
      get { return percentDropItems_; }
      set {
        percentDropItems_ = value;
      }
    }
    /// <summary>
    /// Field 18 gives tag 146 (18 &lt;&lt; 3 | 2). It is read in its own case so it never mixes
    /// with the other two drop lists.
    /// </summary>
    private static readonly pb::FieldCodec<ItemInfo> _repeated_killDropItems_codec
        = pb::FieldCodec.ForMessage(146, ItemInfo.Parser);
    private pbc::RepeatedField<ItemInfo> killDropItems_ = new pbc::RepeatedField<ItemInfo>();
    public pbc::RepeatedField<ItemInfo> KillDropItems {
      get { return killDropItems_; }
      set {
        killDropItems_ = value;
      }
    }
    /// <summary>
    /// A field holding 0, false or an empty string is skipped, as proto3 does. A skipped field
    /// reads back as the default that MergeFrom resets to, so the round trip still holds. Each tag
    /// literal is the field number shifted left by three, OR'd with the wire type.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (Damage != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(Damage);
      }
      if (MonsterId != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(MonsterId);
      }
      if (MonsterHp != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(MonsterHp);
      }
      if (MonsterVariationHp != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(MonsterVariationHp);
      }
      // If true, this writes tag 40 and then one byte. False writes nothing at all.
      if (IsDead != false) {
        output.WriteRawTag(40);
        output.WriteBool(IsDead);
      }
      if (NewMonsterId != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(NewMonsterId);
      }
      if (IsCrit != false) {
        output.WriteRawTag(56);
        output.WriteBool(IsCrit);
      }
      if (IsOneKill != false) {
        output.WriteRawTag(64);
        output.WriteBool(IsOneKill);
      }
      if (BossActionPercent != 0D) {
        output.WriteRawTag(73);
        output.WriteDouble(BossActionPercent);
      }
      // Writes one tagged entry per element. An empty list adds no bytes.
      dropItems_.WriteTo(output, _repeated_dropItems_codec);
      if (Gold != 0L) {
        output.WriteRawTag(88);
        output.WriteInt64(Gold);
      }
      if (RedDiamond != 0L) {
        output.WriteRawTag(96);
        output.WriteInt64(RedDiamond);
      }
      if (PlaneObjectId.Length != 0) {
        output.WriteRawTag(106);
        output.WriteString(PlaneObjectId);
      }
      if (Level != 0) {
        output.WriteRawTag(112);
        output.WriteInt32(Level);
      }
      if (PerTime != 0) {
        output.WriteRawTag(120);
        output.WriteInt32(PerTime);
      }
      if (TotalRunTime.Length != 0) {
        // Field 16 is the first field whose tag no longer fits in one byte. The tag value 130 is
        // written as the varint bytes 130, 1.
        output.WriteRawTag(130, 1);
        output.WriteString(TotalRunTime);
      }
      percentDropItems_.WriteTo(output, _repeated_percentDropItems_codec);
      killDropItems_.WriteTo(output, _repeated_killDropItems_codec);
      if (RpcId != 0) {
        // Tag 720 is field 90 with varint wire type. As a varint it becomes 208, 5, because 80 + 5
        // × 128 = 720.
        output.WriteRawTag(208, 5);
        output.WriteInt32(RpcId);
      }
      if (Error != 0) {
        output.WriteRawTag(216, 5);
        output.WriteInt32(Error);
      }
      if (Message.Length != 0) {
        output.WriteRawTag(226, 5);
        output.WriteString(Message);
      }
      if (ActorId != 0L) {
        output.WriteRawTag(232, 5);
        output.WriteInt64(ActorId);
      }
    }

    /// <summary>
    /// The order here differs from WriteTo, but the total is the same. For example, RpcId = 5 adds
    /// 2 + 1 = 3 bytes, and Damage = 300 adds 1 + 2 = 3 bytes, because 300 needs two varint bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (RpcId != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
      }
      if (Error != 0) {
        // A negative Error is sign-extended to a 10-byte varint, so ComputeInt32Size returns 10
        // for it.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Error);
      }
      if (Message.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes. For example, Message
        // "ok" costs 2 + 1 + 2 = 5 bytes.
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Message);
      }
      if (ActorId != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(ActorId);
      }
      if (Damage != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Damage);
      }
      if (MonsterId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(MonsterId);
      }
      if (MonsterHp != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(MonsterHp);
      }
      if (MonsterVariationHp != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(MonsterVariationHp);
      }
      if (IsDead != false) {
        // A bool costs one tag byte plus one value byte, and is counted only when true.
        size += 1 + 1;
      }
      if (NewMonsterId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(NewMonsterId);
      }
      if (IsCrit != false) {
        size += 1 + 1;
      }
      if (IsOneKill != false) {
        size += 1 + 1;
      }
      if (BossActionPercent != 0D) {
        size += 1 + 8;
      }
      // An empty list contributes 0 here, which matches WriteTo writing nothing for it.
      size += dropItems_.CalculateSize(_repeated_dropItems_codec);
      if (Gold != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Gold);
      }
      if (RedDiamond != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RedDiamond);
      }
      if (PlaneObjectId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(PlaneObjectId);
      }
      if (Level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      }
      if (PerTime != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PerTime);
      }
      if (TotalRunTime.Length != 0) {
        // This uses a two-byte tag to match the 130, 1 that WriteTo writes for field 16.
        size += 2 + pb::CodedOutputStream.ComputeStringSize(TotalRunTime);
      }
      size += percentDropItems_.CalculateSize(_repeated_percentDropItems_codec);
      size += killDropItems_.CalculateSize(_repeated_killDropItems_codec);
      return size;
    }

    /// <summary>
    /// This replaces the contents rather than merging them. Every field is cleared first, so any
    /// field absent from the input ends up at its default, not at a pooled leftover.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      damage_ = 0L;
      monsterId_ = 0L;
      monsterHp_ = 0L;
      monsterVariationHp_ = 0L;
      isDead_ = false;
      newMonsterId_ = 0L;
      isCrit_ = false;
      isOneKill_ = false;
      // Each entry is passed to MessagePool.Recycle before Clear. Clearing first would drop the
      // entries without handing them back.
      for (int i = 0; i < dropItems_.Count; i++) { MessagePool.Instance.Recycle(dropItems_[i]); }
      dropItems_.Clear();
      gold_ = 0L;
      redDiamond_ = 0L;
      planeObjectId_ = "";
      level_ = 0;
      perTime_ = 0;
      totalRunTime_ = "";
      for (int i = 0; i < percentDropItems_.Count; i++) { MessagePool.Instance.Recycle(percentDropItems_[i]); }
      percentDropItems_.Clear();
      for (int i = 0; i < killDropItems_.Count; i++) { MessagePool.Instance.Recycle(killDropItems_[i]); }
      killDropItems_.Clear();
      bossActionPercent_ = 0D;
      RpcId = 0;
      Error = 0;
      Message = "";
      ActorId = 0L;
      uint tag;
      // ReadTag returns 0 at the end of the input, and that ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
          // An unrecognised tag has its value skipped and decoding carries on, so extra fields in
          // the input do not cause a failure.
          input.SkipLastField();
          break;
            case 8: {
              Damage = input.ReadInt64();
              break;
            }
            case 16: {
              MonsterId = input.ReadInt64();
              break;
            }
            case 24: {
              MonsterHp = input.ReadInt64();
              break;
            }
            case 32: {
              MonsterVariationHp = input.ReadInt64();
              break;
            }
            case 40: {
              IsDead = input.ReadBool();
              break;
            }
            case 48: {
              NewMonsterId = input.ReadInt64();
              break;
            }
            case 56: {
              IsCrit = input.ReadBool();
              break;
            }
            case 64: {
              IsOneKill = input.ReadBool();
              break;
            }
            case 73: {
              BossActionPercent = input.ReadDouble();
              break;
            }
            case 82: {
              // AddEntriesFrom appends one ItemInfo per occurrence of tag 82. Several occurrences
              // add up in the list.
              dropItems_.AddEntriesFrom(input, _repeated_dropItems_codec);
              break;
            }
            case 88: {
              Gold = input.ReadInt64();
              break;
            }
            case 96: {
              RedDiamond = input.ReadInt64();
              break;
            }
            case 106: {
              PlaneObjectId = input.ReadString();
              break;
            }
            case 112: {
              Level = input.ReadInt32();
              break;
            }
            case 120: {
              PerTime = input.ReadInt32();
              break;
            }
            // The case label is the whole decoded tag value 130, not its first byte.
            case 130: {
              TotalRunTime = input.ReadString();
              break;
            }
            case 138: {
              percentDropItems_.AddEntriesFrom(input, _repeated_percentDropItems_codec);
              break;
            }
            case 146: {
              killDropItems_.AddEntriesFrom(input, _repeated_killDropItems_codec);
              break;
            }
            // Cases 720, 728, 738 and 744 are the decoded tags for fields 90 to 93. Tag 738 uses
            // wire type 2 because Message is a string.
            case 720: {
              RpcId = input.ReadInt32();
              break;
            }
            case 728: {
              Error = input.ReadInt32();
              break;
            }
            case 738: {
              Message = input.ReadString();
              break;
            }
            case 744: {
              ActorId = input.ReadInt64();
              break;
            }
          }
      }
    }
    
  }
}
