/*
 * Announces a set of monsters together with a boss action percentage, as a Protocol Buffers
 * message that also carries RpcId and ActorId. WriteTo writes the Monster list, then the double,
 * then the two-byte-tagged fields 90 and 93, omitting any at their defaults. MergeFrom first hands
 * existing Monster entries back to MessagePool and resets the scalars, because the parser reuses
 * pooled instances.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
using ETModel;
namespace ETHotfix {
  [Message(17015)]
  public class Actor_GameStartMonster_Ntt: pb::IMessage, IActorMessage {
    private static readonly pb::MessageParser<Actor_GameStartMonster_Ntt> _parser = new pb::MessageParser<Actor_GameStartMonster_Ntt>(() => (Actor_GameStartMonster_Ntt)MessagePool.Instance.Fetch(typeof(Actor_GameStartMonster_Ntt)));
    public static pb::MessageParser<Actor_GameStartMonster_Ntt> Parser { get { return _parser; } }
    public int RpcId { get; set; } = 0;
    public long ActorId { get; set; }
    /// <summary>
    /// Field 1 is length-delimited, so its tag is 10 (1 &lt;&lt; 3 | 2). Each Monster is written as
    /// a separate tagged entry.
    /// </summary>
    private static readonly pb::FieldCodec<Monster> _repeated_monsters_codec
        = pb::FieldCodec.ForMessage(10, Monster.Parser);
    private pbc::RepeatedField<Monster> monsters_ = new pbc::RepeatedField<Monster>();
    public pbc::RepeatedField<Monster> Monsters {
      get { return monsters_; }
      set {
        monsters_ = value;
      }
    }
    private double bossActionPercent_;
    public double BossActionPercent {
      get { return bossActionPercent_; }
      set {
        bossActionPercent_ = value;
      }
    }
    public void WriteTo(pb::CodedOutputStream output) {
      monsters_.WriteTo(output, _repeated_monsters_codec);
      // Tag 17 is field 2 with the fixed 64-bit wire type (2 << 3 | 1). It is skipped when the
      // value is exactly 0.
      if (BossActionPercent != 0D) {
        output.WriteRawTag(17);
        output.WriteDouble(BossActionPercent);
      }
      if (RpcId != 0) {
        output.WriteRawTag(208, 5);
        output.WriteInt32(RpcId);
      }
      if (ActorId != 0L) {
        output.WriteRawTag(232, 5);
        output.WriteInt64(ActorId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (RpcId != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
      }
      if (ActorId != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(ActorId);
      }
      // An empty list adds 0 bytes. Each Monster entry counts its tag, its length prefix and its
      // nested size.
      size += monsters_.CalculateSize(_repeated_monsters_codec);
      if (BossActionPercent != 0D) {
        // One tag byte plus eight fixed bytes for the double, counted only when WriteTo writes it.
        size += 1 + 8;
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      // Recycles and clears the list before reading, so a pooled instance does not keep monsters
      // from its last use.
      for (int i = 0; i < monsters_.Count; i++) { MessagePool.Instance.Recycle(monsters_[i]); }
      monsters_.Clear();
      bossActionPercent_ = 0D;
      RpcId = 0;
      ActorId = 0L;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
          input.SkipLastField();
          break;
            case 10: {
              monsters_.AddEntriesFrom(input, _repeated_monsters_codec);
              break;
            }
            case 17: {
              BossActionPercent = input.ReadDouble();
              break;
            }
            case 720: {
              RpcId = input.ReadInt32();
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
