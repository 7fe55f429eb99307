/*
 * Defines four protobuf-style actor messages, and each one encodes its own fields by hand with
 * Google.Protobuf's coded streams. For every type, CalculateSize predicts how many bytes WriteTo
 * will produce. WriteTo emits the nonzero and nonempty fields in ascending field-number order.
 * MergeFrom first clears every field and then reads tagged values until the stream ends. All four
 * share an envelope of RpcId, Error, Message and ActorId on field numbers 90 to 93, which need
 * two-byte tags, while payload fields sit at low numbers with one-byte tags. Parsers build
 * instances through MessagePool, so MergeFrom resets state before it reads.
 */
using ETModel;

namespace ETHotfix
{
    #region 金矿相关Sc

    /// <summary>
    /// Carries a pool total, five colour amounts each paired with an int count, a repeated int list
    /// and two time strings, on payload field numbers 1 to 14. Red, Yellow, Blue, Green and Stone
    /// and their counts use the same numbers, 3 to 12, as in Actor_SellKuang, so both messages
    /// encode those ten values identically.
    /// </summary>
    [Message((ushort)MeldaVexOpcode.Actor_ShowKuangData)]
    public class Actor_ShowKuangData : Google.Protobuf.IMessage, IActorMessage, IMessage
    {
        /// <summary>
        /// The parser's factory gets each instance from MessagePool instead of calling the
        /// constructor, so an instance may still hold values from an earlier use until MergeFrom
        /// resets it.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<Actor_ShowKuangData> _parser = new Google.Protobuf.MessageParser<Actor_ShowKuangData>(() => (Actor_ShowKuangData)MessagePool.Instance.Fetch(typeof(Actor_ShowKuangData)));
        public static Google.Protobuf.MessageParser<Actor_ShowKuangData> Parser { get { return _parser; } }

        /// <summary>
        /// RpcId through ActorId form the envelope shared by every message here; they sit at field
        /// numbers 90 to 93, after the payload, and are read and written like any other field.
        /// </summary>
        private int rpcId_;
        public int RpcId { get { return rpcId_; } set { rpcId_ = value; } }

        private int error_;
        public int Error { get { return error_; } set { error_ = value; } }

        /// <summary>
        /// String properties start empty rather than null, and the setter passes values through
        /// CheckNotNull, which throws ArgumentNullException on null; this lets WriteTo and
        /// CalculateSize read .Length with no null check.
        /// </summary>
        private string message_ = "";
        public string Message
        {
            get { return message_; }
            set { message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        private long actorId_;
        public long ActorId { get { return actorId_; } set { actorId_ = value; } }

        private string currentTime_ = "";
        public string CurrentTime
        {
            get { return currentTime_; }
            set { currentTime_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        private long kuangPool_;
        public long KuangPool { get { return kuangPool_; } set { kuangPool_ = value; } }

        private long red_;
        public long Red { get { return red_; } set { red_ = value; } }

        private int redSum_;
        public int RedSum { get { return redSum_; } set { redSum_ = value; } }

        private long yellow_;
        public long Yellow { get { return yellow_; } set { yellow_ = value; } }

        private int yellowSum_;
        public int YellowSum { get { return yellowSum_; } set { yellowSum_ = value; } }

        private long blue_;
        public long Blue { get { return blue_; } set { blue_ = value; } }

        private int blueSum_;
        public int BlueSum { get { return blueSum_; } set { blueSum_ = value; } }

        private long green_;
        public long Green { get { return green_; } set { green_ = value; } }

        private int greenSum_;
        public int GreenSum { get { return greenSum_; } set { greenSum_ = value; } }

        private long stone_;
        public long Stone { get { return stone_; } set { stone_ = value; } }

        private int stoneSum_;
        public int StoneSum { get { return stoneSum_; } set { stoneSum_ = value; } }

        /// <summary>
        /// Tag 106 is field 13 with wire type 2 (13 &lt;&lt; 3 | 2), so the list is written packed:
        /// one tag, one length, then each int as a varint. An empty list writes nothing.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<int> _repeated_userKuangList_codec = Google.Protobuf.FieldCodec.ForInt32(106);
        private Google.Protobuf.Collections.RepeatedField<int> userKuangList_ = new Google.Protobuf.Collections.RepeatedField<int>();
        public Google.Protobuf.Collections.RepeatedField<int> UserKuangList { get { return userKuangList_; } set { userKuangList_ = value; } }

        private string openTime_ = "";
        public string OpenTime
        {
            get { return openTime_; }
            set { openTime_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        /// <summary>
        /// Emits fields in ascending field-number order and skips any field left at zero or the
        /// empty string, so a default value and an absent field decode the same way. Each one-byte
        /// raw tag is the field number shifted left by three plus the wire type: 10 is field 1 as a
        /// length-delimited string, 16 is field 2 as a varint, and so on up to 96 for field 12.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (CurrentTime.Length != 0)
            {
                output.WriteRawTag(10);
                output.WriteString(CurrentTime);
            }
            // Int64 values use plain varint encoding, so a negative KuangPool or colour amount
            // still takes ten bytes, while 0 is not written at all.
            if (KuangPool != 0L)
            {
                output.WriteRawTag(16);
                output.WriteInt64(KuangPool);
            }
            if (Red != 0L)
            {
                output.WriteRawTag(24);
                output.WriteInt64(Red);
            }
            if (RedSum != 0)
            {
                output.WriteRawTag(32);
                output.WriteInt32(RedSum);
            }
            if (Yellow != 0L)
            {
                output.WriteRawTag(40);
                output.WriteInt64(Yellow);
            }
            if (YellowSum != 0)
            {
                output.WriteRawTag(48);
                output.WriteInt32(YellowSum);
            }
            if (Blue != 0L)
            {
                output.WriteRawTag(56);
                output.WriteInt64(Blue);
            }
            if (BlueSum != 0)
            {
                output.WriteRawTag(64);
                output.WriteInt32(BlueSum);
            }
            if (Green != 0L)
            {
                output.WriteRawTag(72);
                output.WriteInt64(Green);
            }
            if (GreenSum != 0)
            {
                output.WriteRawTag(80);
                output.WriteInt32(GreenSum);
            }
            if (Stone != 0L)
            {
                output.WriteRawTag(88);
                output.WriteInt64(Stone);
            }
            if (StoneSum != 0)
            {
                output.WriteRawTag(96);
                output.WriteInt32(StoneSum);
            }
            // Written between field 12 and field 14 to keep the ascending order; the call writes
            // nothing when the list is empty.
            userKuangList_.WriteTo(output, _repeated_userKuangList_codec);
            if (OpenTime.Length != 0)
            {
                output.WriteRawTag(114);
                output.WriteString(OpenTime);
            }
            if (RpcId != 0)
            {
                // A two-byte varint tag: 208 has its high bit set and contributes 80, and 5
                // contributes 5 × 128 = 640, giving 720, which is field 90 as a varint. Likewise
                // 216,5 gives 728 (field 91), 226,5 gives 738 (field 92, length-delimited) and
                // 232,5 gives 744 (field 93).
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
            if (ActorId != 0L)
            {
                output.WriteRawTag(232, 5);
                output.WriteInt64(ActorId);
            }
        }

        /// <summary>
        /// Must match WriteTo byte for byte. Each counted field adds its tag length (1 for fields
        /// below 16, 2 for the envelope) plus its value size, under the same nonzero or nonempty
        /// test WriteTo uses. The terms come in a different order from WriteTo, but the sum is the
        /// same. A field added to one method and not the other makes the predicted size disagree
        /// with the bytes written.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (RpcId != 0)
            {
                // Example: RpcId 300 is a two-byte varint, so this adds 2 + 2 = 4. A negative
                // int32 is sign-extended to ten varint bytes, so an Error of −1 adds 2 + 10 = 12.
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (Error != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
            }
            if (Message.Length != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
            }
            if (ActorId != 0L)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
            }
            // ComputeStringSize counts the UTF-8 bytes plus their varint length prefix, so "12:30"
            // adds 1 tag + 1 length + 5 = 7.
            if (CurrentTime.Length != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(CurrentTime);
            }
            if (KuangPool != 0L)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(KuangPool);
            }
            if (Red != 0L)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Red);
            }
            if (RedSum != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RedSum);
            }
            if (Yellow != 0L)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Yellow);
            }
            if (YellowSum != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(YellowSum);
            }
            if (Blue != 0L)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Blue);
            }
            if (BlueSum != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(BlueSum);
            }
            if (Green != 0L)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Green);
            }
            if (GreenSum != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(GreenSum);
            }
            if (Stone != 0L)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Stone);
            }
            if (StoneSum != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(StoneSum);
            }
            // Counts the packed block with its tag and length prefix, or zero for an empty list,
            // mirroring the WriteTo call.
            size += userKuangList_.CalculateSize(_repeated_userKuangList_codec);
            if (OpenTime.Length != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(OpenTime);
            }
            return size;
        }

        /// <summary>
        /// This is not an additive merge: every field, the list included, is reset to its default
        /// before reading, so the result reflects only this input. Fields are assigned directly
        /// here, which bypasses the string setters' null check. A scalar field that appears twice
        /// in the input keeps its last value, while list entries accumulate.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            currentTime_ = "";
            kuangPool_ = 0L;
            red_ = 0L;
            redSum_ = 0;
            yellow_ = 0L;
            yellowSum_ = 0;
            blue_ = 0L;
            blueSum_ = 0;
            green_ = 0L;
            greenSum_ = 0;
            stone_ = 0L;
            stoneSum_ = 0;
            // The list is cleared in place rather than replaced, so a reference taken earlier from
            // UserKuangList sees the newly read entries.
            userKuangList_.Clear();
            openTime_ = "";
            rpcId_ = 0;
            error_ = 0;
            message_ = "";
            actorId_ = 0L;
            uint tag;
            // ReadTag returns 0 at the end of the input, which ends the loop; any field absent
            // from the input keeps the reset value set above.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // Unknown tags are skipped and lost, and so is a known field number arriving
                    // with a different wire type, so writing this object again drops them.
                    default:
                        input.SkipLastField();
                        break;
                    case 10:
                        CurrentTime = input.ReadString();
                        break;
                    case 16:
                        KuangPool = input.ReadInt64();
                        break;
                    case 24:
                        Red = input.ReadInt64();
                        break;
                    case 32:
                        RedSum = input.ReadInt32();
                        break;
                    case 40:
                        Yellow = input.ReadInt64();
                        break;
                    case 48:
                        YellowSum = input.ReadInt32();
                        break;
                    case 56:
                        Blue = input.ReadInt64();
                        break;
                    case 64:
                        BlueSum = input.ReadInt32();
                        break;
                    case 72:
                        Green = input.ReadInt64();
                        break;
                    case 80:
                        GreenSum = input.ReadInt32();
                        break;
                    case 88:
                        Stone = input.ReadInt64();
                        break;
                    case 96:
                        StoneSum = input.ReadInt32();
                        break;
                    // Both the packed form of field 13 (106, wire type 2) and the
                    // one-value-per-tag form (104, varint) are accepted; AddEntriesFrom reads
                    // either one and appends to the list.
                    case 104:
                    case 106:
                        userKuangList_.AddEntriesFrom(input, _repeated_userKuangList_codec);
                        break;
                    case 114:
                        OpenTime = input.ReadString();
                        break;
                    // These case values are the two-byte raw tags from WriteTo read as varints:
                    // 720, 728, 738 and 744 for fields 90 to 93.
                    case 720:
                        RpcId = input.ReadInt32();
                        break;
                    case 728:
                        Error = input.ReadInt32();
                        break;
                    case 738:
                        Message = input.ReadString();
                        break;
                    case 744:
                        ActorId = input.ReadInt64();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Carries only a repeated int list at field 1 plus the envelope, so a message with an empty
    /// list and a zero envelope encodes to zero bytes.
    /// </summary>
    [Message((ushort)MeldaVexOpcode.Actor_BuyKuang)]
    public class Actor_BuyKuang : Google.Protobuf.IMessage, IActorMessage, IMessage
    {
        private static readonly Google.Protobuf.MessageParser<Actor_BuyKuang> _parser = new Google.Protobuf.MessageParser<Actor_BuyKuang>(() => (Actor_BuyKuang)MessagePool.Instance.Fetch(typeof(Actor_BuyKuang)));
        public static Google.Protobuf.MessageParser<Actor_BuyKuang> Parser { get { return _parser; } }

        private int rpcId_;
        public int RpcId { get { return rpcId_; } set { rpcId_ = value; } }

        private int error_;
        public int Error { get { return error_; } set { error_ = value; } }

        private string message_ = "";
        public string Message
        {
            get { return message_; }
            set { message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        private long actorId_;
        public long ActorId { get { return actorId_; } set { actorId_ = value; } }

        /// <summary>
        /// Tag 10 is field 1 with wire type 2, so the list is written packed; MergeFrom also
        /// accepts tag 8, the unpacked varint form.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<int> _repeated_userKuangList_codec = Google.Protobuf.FieldCodec.ForInt32(10);
        private Google.Protobuf.Collections.RepeatedField<int> userKuangList_ = new Google.Protobuf.Collections.RepeatedField<int>();
        public Google.Protobuf.Collections.RepeatedField<int> UserKuangList { get { return userKuangList_; } set { userKuangList_ = value; } }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // The list is field 1, so it goes first, keeping the ascending order ahead of envelope
            // fields 90 to 93.
            userKuangList_.WriteTo(output, _repeated_userKuangList_codec);
            if (RpcId != 0)
            {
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
            if (ActorId != 0L)
            {
                output.WriteRawTag(232, 5);
                output.WriteInt64(ActorId);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (RpcId != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (Error != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
            }
            if (Message.Length != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
            }
            if (ActorId != 0L)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
            }
            // Example: entries 1, 2 and 3 pack into three one-byte varints, so this adds 1 tag
            // byte + 1 length byte + 3 = 5.
            size += userKuangList_.CalculateSize(_repeated_userKuangList_codec);
            return size;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // Clearing the list matters most here, because without it AddEntriesFrom would append
            // onto entries left from an earlier use of a pooled instance.
            userKuangList_.Clear();
            rpcId_ = 0;
            error_ = 0;
            message_ = "";
            actorId_ = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    // Tag 8 is field 1 as a single varint and tag 10 is its packed block; both
                    // append to the same list.
                    case 8:
                    case 10:
                        userKuangList_.AddEntriesFrom(input, _repeated_userKuangList_codec);
                        break;
                    case 720:
                        RpcId = input.ReadInt32();
                        break;
                    case 728:
                        Error = input.ReadInt32();
                        break;
                    case 738:
                        Message = input.ReadString();
                        break;
                    case 744:
                        ActorId = input.ReadInt64();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Field 1 holds AllSellGold and field 2 is unused. The five colour amounts and their counts
    /// occupy fields 3 to 12, exactly as in Actor_ShowKuangData.
    /// </summary>
    [Message((ushort)MeldaVexOpcode.Actor_SellKuang)]
    public class Actor_SellKuang : Google.Protobuf.IMessage, IActorMessage, IMessage
    {
        private static readonly Google.Protobuf.MessageParser<Actor_SellKuang> _parser = new Google.Protobuf.MessageParser<Actor_SellKuang>(() => (Actor_SellKuang)MessagePool.Instance.Fetch(typeof(Actor_SellKuang)));
        public static Google.Protobuf.MessageParser<Actor_SellKuang> Parser { get { return _parser; } }

        private int rpcId_;
        public int RpcId { get { return rpcId_; } set { rpcId_ = value; } }

        private int error_;
        public int Error { get { return error_; } set { error_ = value; } }

        private string message_ = "";
        public string Message
        {
            get { return message_; }
            set { message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        private long actorId_;
        public long ActorId { get { return actorId_; } set { actorId_ = value; } }

        /// <summary>
        /// Written with tag 8 as field 1, where Actor_ShowKuangData instead puts its pool total at
        /// field 2.
        /// </summary>
        private long allSellGold_;
        public long AllSellGold { get { return allSellGold_; } set { allSellGold_ = value; } }

        private long red_;
        public long Red { get { return red_; } set { red_ = value; } }

        private int redSum_;
        public int RedSum { get { return redSum_; } set { redSum_ = value; } }

        private long yellow_;
        public long Yellow { get { return yellow_; } set { yellow_ = value; } }

        private int yellowSum_;
        public int YellowSum { get { return yellowSum_; } set { yellowSum_ = value; } }

        private long blue_;
        public long Blue { get { return blue_; } set { blue_ = value; } }

        private int blueSum_;
        public int BlueSum { get { return blueSum_; } set { blueSum_ = value; } }

        private long green_;
        public long Green { get { return green_; } set { green_ = value; } }

        private int greenSum_;
        public int GreenSum { get { return greenSum_; } set { greenSum_ = value; } }

        private long stone_;
        public long Stone { get { return stone_; } set { stone_ = value; } }

        private int stoneSum_;
        public int StoneSum { get { return stoneSum_; } set { stoneSum_ = value; } }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // Tag 8 is field 1 as a varint; after it the tags jump to 24 because no field 2 is
            // written.
            if (AllSellGold != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(AllSellGold);
            }
            if (Red != 0L)
            {
                output.WriteRawTag(24);
                output.WriteInt64(Red);
            }
            if (RedSum != 0)
            {
                output.WriteRawTag(32);
                output.WriteInt32(RedSum);
            }
            if (Yellow != 0L)
            {
                output.WriteRawTag(40);
                output.WriteInt64(Yellow);
            }
            if (YellowSum != 0)
            {
                output.WriteRawTag(48);
                output.WriteInt32(YellowSum);
            }
            if (Blue != 0L)
            {
                output.WriteRawTag(56);
                output.WriteInt64(Blue);
            }
            if (BlueSum != 0)
            {
                output.WriteRawTag(64);
                output.WriteInt32(BlueSum);
            }
            if (Green != 0L)
            {
                output.WriteRawTag(72);
                output.WriteInt64(Green);
            }
            if (GreenSum != 0)
            {
                output.WriteRawTag(80);
                output.WriteInt32(GreenSum);
            }
            if (Stone != 0L)
            {
                output.WriteRawTag(88);
                output.WriteInt64(Stone);
            }
            if (StoneSum != 0)
            {
                output.WriteRawTag(96);
                output.WriteInt32(StoneSum);
            }
            if (RpcId != 0)
            {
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
            if (ActorId != 0L)
            {
                output.WriteRawTag(232, 5);
                output.WriteInt64(ActorId);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (RpcId != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (Error != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
            }
            if (Message.Length != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
            }
            if (ActorId != 0L)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
            }
            // Every payload field here is below 16 and costs one tag byte, so an AllSellGold of
            // 1000 (a two-byte varint) adds 1 + 2 = 3.
            if (AllSellGold != 0L)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(AllSellGold);
            }
            if (Red != 0L)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Red);
            }
            if (RedSum != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RedSum);
            }
            if (Yellow != 0L)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Yellow);
            }
            if (YellowSum != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(YellowSum);
            }
            if (Blue != 0L)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Blue);
            }
            if (BlueSum != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(BlueSum);
            }
            if (Green != 0L)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Green);
            }
            if (GreenSum != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(GreenSum);
            }
            if (Stone != 0L)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Stone);
            }
            if (StoneSum != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(StoneSum);
            }
            return size;
        }

        /// <summary>
        /// Same reset-then-read pattern as the other messages: all fifteen fields are cleared
        /// first, then each recognised tag overwrites its field.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            allSellGold_ = 0L;
            red_ = 0L;
            redSum_ = 0;
            yellow_ = 0L;
            yellowSum_ = 0;
            blue_ = 0L;
            blueSum_ = 0;
            green_ = 0L;
            greenSum_ = 0;
            stone_ = 0L;
            stoneSum_ = 0;
            rpcId_ = 0;
            error_ = 0;
            message_ = "";
            actorId_ = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    // Tag 16 (field 2) has no case, so it falls to the default branch and is
                    // skipped.
                    case 8:
                        AllSellGold = input.ReadInt64();
                        break;
                    case 24:
                        Red = input.ReadInt64();
                        break;
                    case 32:
                        RedSum = input.ReadInt32();
                        break;
                    case 40:
                        Yellow = input.ReadInt64();
                        break;
                    case 48:
                        YellowSum = input.ReadInt32();
                        break;
                    case 56:
                        Blue = input.ReadInt64();
                        break;
                    case 64:
                        BlueSum = input.ReadInt32();
                        break;
                    case 72:
                        Green = input.ReadInt64();
                        break;
                    case 80:
                        GreenSum = input.ReadInt32();
                        break;
                    case 88:
                        Stone = input.ReadInt64();
                        break;
                    case 96:
                        StoneSum = input.ReadInt32();
                        break;
                    case 720:
                        RpcId = input.ReadInt32();
                        break;
                    case 728:
                        Error = input.ReadInt32();
                        break;
                    case 738:
                        Message = input.ReadString();
                        break;
                    case 744:
                        ActorId = input.ReadInt64();
                        break;
                }
            }
        }
    }

    #endregion

    #region 红包-新加红包进度

    /// <summary>
    /// Carries a single int payload at field 1 plus the envelope.
    /// </summary>
    [Message((ushort)MeldaVexOpcode.Actor_GetRedPocketProgressEx)]
    public class Actor_GetRedPocketProgressEx : Google.Protobuf.IMessage, IActorMessage, IMessage
    {
        private static readonly Google.Protobuf.MessageParser<Actor_GetRedPocketProgressEx> _parser = new Google.Protobuf.MessageParser<Actor_GetRedPocketProgressEx>(() => (Actor_GetRedPocketProgressEx)MessagePool.Instance.Fetch(typeof(Actor_GetRedPocketProgressEx)));
        public static Google.Protobuf.MessageParser<Actor_GetRedPocketProgressEx> Parser { get { return _parser; } }

        private int rpcId_;
        public int RpcId { get { return rpcId_; } set { rpcId_ = value; } }

        private int error_;
        public int Error { get { return error_; } set { error_ = value; } }

        private string message_ = "";
        public string Message
        {
            get { return message_; }
            set { message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        private long actorId_;
        public long ActorId { get { return actorId_; } set { actorId_ = value; } }

        /// <summary>
        /// Encoded as a varint under tag 8; a negative count would take ten bytes on the wire.
        /// </summary>
        private int totalFireCount_;
        public int TotalFireCount { get { return totalFireCount_; } set { totalFireCount_ = value; } }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // Zero is the default and is not written, so a receiver cannot tell a count of zero
            // from a missing one; both decode to 0.
            if (TotalFireCount != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(TotalFireCount);
            }
            if (RpcId != 0)
            {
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
            if (ActorId != 0L)
            {
                output.WriteRawTag(232, 5);
                output.WriteInt64(ActorId);
            }
        }

        /// <summary>
        /// Example with TotalFireCount 50 and RpcId 7: 1 + 1 for the count and 2 + 1 for RpcId give
        /// 5 bytes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (RpcId != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (Error != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
            }
            if (Message.Length != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
            }
            if (ActorId != 0L)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
            }
            if (TotalFireCount != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(TotalFireCount);
            }
            return size;
        }

        /// <summary>
        /// Resets all five fields so the result depends only on this input, even for a reused
        /// pooled instance.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            totalFireCount_ = 0;
            rpcId_ = 0;
            error_ = 0;
            message_ = "";
            actorId_ = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    // Tag 8 is field 1 as a varint; field 1 sent with any other wire type lands in
                    // default and is skipped.
                    case 8:
                        TotalFireCount = input.ReadInt32();
                        break;
                    case 720:
                        RpcId = input.ReadInt32();
                        break;
                    case 728:
                        Error = input.ReadInt32();
                        break;
                    case 738:
                        Message = input.ReadString();
                        break;
                    case 744:
                        ActorId = input.ReadInt64();
                        break;
                }
            }
        }
    }

    #endregion
}
