/*
 * Signals a user's readiness on a map as a Protocol Buffers message with UserID, MapId, RpcId and
 * ActorId. WriteTo skips fields at 0 and writes the rest in field-number order. CalculateSize must
 * produce the same total. MergeFrom zeroes all four fields before reading, because the parser
 * reuses MessagePool instances.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
using ETModel;
namespace ETHotfix {
  [Message(17014)]
  public class Actor_GamerReady_MeldaVex: pb::IMessage, IActorMessage {
    private static readonly pb::MessageParser<Actor_GamerReady_MeldaVex> _parser = new pb::MessageParser<Actor_GamerReady_MeldaVex>(() => (Actor_GamerReady_MeldaVex)MessagePool.Instance.Fetch(typeof(Actor_GamerReady_MeldaVex)));
    public static pb::MessageParser<Actor_GamerReady_MeldaVex> Parser { get { return _parser; } }
    public int RpcId { get; set; } = 0;
    public long ActorId { get; set; }
    private long userID_;
    public long UserID {
      get { return userID_; }
      set {
        userID_ = value;
      }
    }
    private int mapId_;
    public int MapId {
      get { return mapId_; }
      set {
        mapId_ = value;
      }
    }
    /// <summary>
    /// Payload fields 1 and 2 take one-byte tags, and fields 90 and 93 take two-byte tags (208, 5
    /// and 232, 5).
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(UserID);
      }
      if (MapId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(MapId);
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

    /// <summary>
    /// For example, ActorId = 300 adds 2 + 2 = 4 bytes, since 300 needs two varint bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (RpcId != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
      }
      if (ActorId != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(ActorId);
      }
      if (UserID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(UserID);
      }
      if (MapId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MapId);
      }
      return size;
    }

    /// <summary>
    /// Clearing first means a pooled instance keeps nothing from its previous use when the input
    /// lacks a field.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      userID_ = 0L;
      mapId_ = 0;
      RpcId = 0;
      ActorId = 0L;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
          input.SkipLastField();
          break;
            case 8: {
              UserID = input.ReadInt64();
              break;
            }
            case 16: {
              MapId = input.ReadInt32();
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
