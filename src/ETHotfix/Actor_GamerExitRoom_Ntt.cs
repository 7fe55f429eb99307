/*
 * Reports that a user left, identified by UserID and MapId, as a Protocol Buffers message that
 * also has RpcId, Error, Message and ActorId. WriteTo writes the two payload fields with one-byte
 * tags, then fields 90 to 93 with two-byte tags, skipping zeros and empty strings. CalculateSize
 * adds up the same bytes. MergeFrom zeroes everything first, because Parser hands out instances
 * from MessagePool, then fills fields from the tags it reads.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
using ETModel;
namespace ETHotfix {
  [Message(17013)]
  public class Actor_GamerExitRoom_Ntt: pb::IMessage, IActorMessage {
    private static readonly pb::MessageParser<Actor_GamerExitRoom_Ntt> _parser = new pb::MessageParser<Actor_GamerExitRoom_Ntt>(() => (Actor_GamerExitRoom_Ntt)MessagePool.Instance.Fetch(typeof(Actor_GamerExitRoom_Ntt)));
    public static pb::MessageParser<Actor_GamerExitRoom_Ntt> Parser { get { return _parser; } }
    public int RpcId { get; set; } = 0;
    public int Error { get; set; } = 0;
    string message_ = "";
    public string Message {
      get { return message_; }
      set {
        // Null is rejected here, so the Message.Length checks below never see a null.
        message_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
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
    /// Tag 8 is field 1 as a varint and tag 16 is field 2 as a varint. Fields left at 0 are not
    /// written.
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
      if (Error != 0) {
        output.WriteRawTag(216, 5);
        output.WriteInt32(Error);
      }
      // An empty Message is omitted entirely and reads back as "" after MergeFrom's reset.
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
    /// For example, UserID = 7 and MapId = 3 with everything else at its default gives (1 + 1) + (1
    /// + 1) = 4 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (RpcId != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
      }
      if (Error != 0) {
        // A negative Error takes the full 10-byte varint.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Error);
      }
      if (Message.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Message);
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
    /// Resetting first gives replace semantics, so a field missing from the input stays at its
    /// default.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      userID_ = 0L;
      mapId_ = 0;
      RpcId = 0;
      Error = 0;
      Message = "";
      ActorId = 0L;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
          // Unknown tags are skipped rather than rejected.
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
