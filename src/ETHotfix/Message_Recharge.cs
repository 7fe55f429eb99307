/*
 * Defines a top-up record and a heartbeat request as protocol buffer messages, using the same
 * pattern as the other message classes. Instances come from MessagePool via Parser, and
 * CalculateSize and WriteTo skip default-valued fields under identical tests. MergeFrom resets
 * everything and then reads tags until ReadTag returns 0. Both classes implement the unqualified
 * IMessage interface alongside Google.Protobuf.IMessage.
 */
namespace ETHotfix {
  [ETModel.Message(19002)]
  public class TopUpRecord: Google.Protobuf.IMessage, IMessage {
    private static readonly Google.Protobuf.MessageParser<TopUpRecord> _parser = new Google.Protobuf.MessageParser<TopUpRecord>(() => (TopUpRecord)MessagePool.Instance.Fetch(typeof(TopUpRecord)));
    public static Google.Protobuf.MessageParser<TopUpRecord> Parser { get { return _parser; } }

    private string orderId_ = "";
    public string OrderId {
      get { return orderId_; }
      set { orderId_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
    }

    private long topUpUserId_;
    public long TopUpUserId {
      get { return topUpUserId_; }
      set { topUpUserId_ = value; }
    }

    private int money_;
    public int Money {
      get { return money_; }
      set { money_ = value; }
    }

    private long goodsId_;
    public long GoodsId {
      get { return goodsId_; }
      set { goodsId_ = value; }
    }

    private int goodsAmount_;
    public int GoodsAmount {
      get { return goodsAmount_; }
      set { goodsAmount_ = value; }
    }

    private int topUpState_;
    public int TopUpState {
      get { return topUpState_; }
      set { topUpState_ = value; }
    }

    private long time_;
    public long Time {
      get { return time_; }
      set { time_ = value; }
    }

    /// <summary>
    /// OrderId is field 1 as a length-delimited value (1&lt;&lt;3|2 = 10) rather than a varint. A
    /// record with an empty OrderId writes no order field at all.
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (OrderId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(OrderId);
      }
      // TopUpUserId, GoodsId and Time are 64-bit and go through WriteInt64, while Money,
      // GoodsAmount and TopUpState are 32-bit. Changing a property's width therefore means
      // changing its write call, its size computation and its read call together.
      if (TopUpUserId != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(TopUpUserId);
      }
      if (Money != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Money);
      }
      if (GoodsId != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(GoodsId);
      }
      if (GoodsAmount != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(GoodsAmount);
      }
      if (TopUpState != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(TopUpState);
      }
      if (Time != 0L) {
        output.WriteRawTag(56);
        output.WriteInt64(Time);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (OrderId.Length != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(OrderId);
      }
      if (TopUpUserId != 0L) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(TopUpUserId);
      }
      if (Money != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Money);
      }
      if (GoodsId != 0L) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(GoodsId);
      }
      if (GoodsAmount != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(GoodsAmount);
      }
      if (TopUpState != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(TopUpState);
      }
      if (Time != 0L) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Time);
      }
      return size;
    }

    /// <summary>
    /// Resets all seven fields first so a pooled record cannot carry an earlier order's values. For
    /// example, bytes holding only OrderId and Money leave TopUpState and Time at 0.
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      orderId_ = "";
      topUpUserId_ = 0L;
      money_ = 0;
      goodsId_ = 0L;
      goodsAmount_ = 0;
      topUpState_ = 0;
      time_ = 0L;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            OrderId = input.ReadString();
            break;
          }
          case 16: {
            TopUpUserId = input.ReadInt64();
            break;
          }
          case 24: {
            Money = input.ReadInt32();
            break;
          }
          case 32: {
            GoodsId = input.ReadInt64();
            break;
          }
          case 40: {
            GoodsAmount = input.ReadInt32();
            break;
          }
          case 48: {
            TopUpState = input.ReadInt32();
            break;
          }
          case 56: {
            Time = input.ReadInt64();
            break;
          }
        }
      }
    }
  }
  
  
  [ETModel.Message(19003)]
  public class C2G_Heartbeat: Google.Protobuf.IMessage, IMessage {
    private static readonly Google.Protobuf.MessageParser<C2G_Heartbeat> _parser = new Google.Protobuf.MessageParser<C2G_Heartbeat>(() => (C2G_Heartbeat)MessagePool.Instance.Fetch(typeof(C2G_Heartbeat)));
    public static Google.Protobuf.MessageParser<C2G_Heartbeat> Parser { get { return _parser; } }

    private int rpcId_;
    public int RpcId {
      get { return rpcId_; }
      set { rpcId_ = value; }
    }

    /// <summary>
    /// RpcId uses field 90 as a varint, so its tag value is 90&lt;&lt;3|0 = 720, which needs two
    /// varint bytes. These are 208 (the low seven bits, 80, with the continuation bit set) and then
    /// 5 (720&gt;&gt;7), which is why WriteRawTag takes two bytes here.
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (RpcId != 0) {
        output.WriteRawTag(208, 5);
        output.WriteInt32(RpcId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (RpcId != 0) {
        // The 2 counts those two tag bytes. An RpcId of 0 writes nothing, so the heartbeat then
        // serialises to an empty message.
        size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      rpcId_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            input.SkipLastField();
            break;
          // ReadTag returns the decoded tag 720, not the raw bytes 208 and 5, so the case matches
          // the combined value.
          case 720: {
            RpcId = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}
