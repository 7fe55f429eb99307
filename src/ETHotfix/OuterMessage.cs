/*
 * Defines protobuf wire messages for a request/response protocol: a record response that nests a
 * record-info message holding a list of opcode-plus-bytes entries, relief-payment, user-info and
 * win-prize-record requests with their responses. Each class writes the same three members by
 * hand: WriteTo emits fields with precomputed tag bytes, CalculateSize must count exactly those
 * bytes, and MergeFrom resets every field and then reads tags until the stream reports 0. Every
 * static parser creates instances through MessagePool.Instance.Fetch, and decoding hands nested
 * and repeated message children to MessagePool.Instance.Recycle before dropping them, so one
 * instance can be decoded into repeatedly. Requests put RpcId and UserId in fields 90 and 91, and
 * responses put RpcId, Error and Message in fields 90 to 92.
 */
using ETModel;
using Google.Protobuf;

namespace ETHotfix
{
    /// <summary>
    /// Response carrying one nested record-info message in field 1 beside the shared
    /// RpcId/Error/Message trailer in fields 90 to 92.
    /// </summary>
    [ETModel.Message(22052)]
    public class L2C_GetMiltaryRecordDataInfo : Google.Protobuf.IMessage, IResponse
    {
        /// <summary>
        /// The parser's factory delegate gets instances from MessagePool.Instance.Fetch rather than
        /// constructing them, so parsing draws from the same pool that MergeFrom recycles children
        /// into.
        /// </summary>
        private static readonly MessageParser<L2C_GetMiltaryRecordDataInfo> _parser =
            new MessageParser<L2C_GetMiltaryRecordDataInfo>(() => (L2C_GetMiltaryRecordDataInfo)MessagePool.Instance.Fetch(typeof(L2C_GetMiltaryRecordDataInfo)));

        public static MessageParser<L2C_GetMiltaryRecordDataInfo> Parser { get { return _parser; } }

        /// <summary>
        /// Starts as an empty string rather than null because WriteTo and CalculateSize read
        /// Message.Length without a null check, and the setter below keeps it non-null.
        /// </summary>
        private string message_ = "";

        public int RpcId { get; set; }

        public int Error { get; set; }

        public string Message
        {
            get { return message_; }
            // CheckNotNull throws on null, which keeps the Length checks in WriteTo and
            // CalculateSize from failing.
            set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        public ParticularMiltaryRecordDataInfo RecordDataInfo { get; set; }

        /// <summary>
        /// Fields are written in ascending field-number order: 1, then 90, 91 and 92. Zero numbers,
        /// empty strings and a null nested message are left out, so a receiver that reads nothing
        /// for a field gets the same default that MergeFrom resets it to.
        /// </summary>
        public void WriteTo(CodedOutputStream output)
        {
            if (RecordDataInfo != null)
            {
                // Tag byte 10 is field 1 shifted left three bits with wire type 2
                // (length-delimited): (1 << 3) | 2 = 10.
                output.WriteRawTag(10);
                output.WriteMessage(RecordDataInfo);
            }
            if (RpcId != 0)
            {
                // Field 90 with the varint wire type gives (90 << 3) | 0 = 720, which takes two
                // varint bytes: 720 & 0x7F = 80, plus the continuation bit 128, gives 208, and 720
                // >> 7 = 5.
                output.WriteRawTag(208, 5);
                output.WriteInt32(RpcId);
            }
            if (Error != 0)
            {
                // Field 91 as a varint: (91 << 3) = 728, encoded as 216, 5.
                output.WriteRawTag(216, 5);
                output.WriteInt32(Error);
            }
            if (Message.Length != 0)
            {
                // Field 92 as length-delimited: (92 << 3) | 2 = 738, encoded as 226, 5.
                output.WriteRawTag(226, 5);
                output.WriteString(Message);
            }
        }

        /// <summary>
        /// Must return exactly the number of bytes WriteTo produces. Each present field adds its
        /// tag length (2 for the two-byte tags of fields 90 and up, 1 for field 1) plus its payload
        /// size. The additions run in a different order from WriteTo, but the sum is the same.
        /// Example: RpcId 5, Error 0, an empty Message and no record give 2 + 1 = 3 bytes. An Error
        /// of -1 costs 2 + 10, because a negative int32 is sign-extended to ten varint bytes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (RpcId != 0)
            {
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
            if (RecordDataInfo != null)
            {
                // ComputeMessageSize includes the nested message's length prefix, so this term is
                // 1 tag byte plus the prefix plus the nested CalculateSize.
                size += 1 + CodedOutputStream.ComputeMessageSize(RecordDataInfo);
            }
            return size;
        }

        /// <summary>
        /// Unlike standard protobuf merging, every field is reset before reading, so decoding into
        /// a reused instance replaces its earlier contents. An empty stream leaves every field at
        /// its default.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            // The previous nested message goes to the pool before the reference is cleared.
            if (RecordDataInfo != null)
            {
                MessagePool.Instance.Recycle(RecordDataInfo);
            }
            RecordDataInfo = null;
            RpcId = 0;
            Error = 0;
            message_ = "";
            uint tag;
            // ReadTag returns 0 at the end of the input, which ends the loop.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 10:
                        // After the reset above, this is null on the first field-1 occurrence, so
                        // a new instance is created with new. A later field-1 occurrence in the
                        // same stream merges into that same instance through ReadMessage.
                        if (RecordDataInfo == null)
                        {
                            RecordDataInfo = new ParticularMiltaryRecordDataInfo();
                        }
                        input.ReadMessage(RecordDataInfo);
                        break;
                    case 720:
                        RpcId = input.ReadInt32();
                        break;
                    case 728:
                        Error = input.ReadInt32();
                        break;
                    case 738:
                        // Assigned through the property rather than message_, so the null check
                        // applies.
                        Message = input.ReadString();
                        break;
                    default:
                        // Unknown tags are skipped rather than rejected, so fields this class does
                        // not know are ignored.
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Holds an int id in field 1, a 64-bit game id in field 2 and a repeated list of
    /// MiltaryRecordData entries in field 3.
    /// </summary>
    [ETModel.Message(22053)]
    public class ParticularMiltaryRecordDataInfo : Google.Protobuf.IMessage
    {
        private static readonly MessageParser<ParticularMiltaryRecordDataInfo> _parser =
            new MessageParser<ParticularMiltaryRecordDataInfo>(() => (ParticularMiltaryRecordDataInfo)MessagePool.Instance.Fetch(typeof(ParticularMiltaryRecordDataInfo)));

        /// <summary>
        /// Codec for field 3 with tag 26 = (3 &lt;&lt; 3) | 2. It writes each element as its own
        /// tagged, length-prefixed entry and parses entries with MiltaryRecordData.Parser.
        /// </summary>
        private static readonly FieldCodec<MiltaryRecordData> _repeated_miltaryRecordDatas_codec =
            FieldCodec.ForMessage(26, MiltaryRecordData.Parser);

        public static MessageParser<ParticularMiltaryRecordDataInfo> Parser { get { return _parser; } }

        public int DataId { get; set; }

        public long ToyGameId { get; set; }

        /// <summary>
        /// The setter is public, so callers can replace the list, and MergeFrom clears whichever
        /// list is current.
        /// </summary>
        public Google.Protobuf.Collections.RepeatedField<MiltaryRecordData> MiltaryRecordDatas { get; set; } =
            new Google.Protobuf.Collections.RepeatedField<MiltaryRecordData>();

        public void WriteTo(CodedOutputStream output)
        {
            if (DataId != 0)
            {
                // Tag 8 is field 1 as a varint, and tag 16 below is field 2 as a varint.
                output.WriteRawTag(8);
                output.WriteInt32(DataId);
            }
            if (ToyGameId != 0L)
            {
                output.WriteRawTag(16);
                output.WriteInt64(ToyGameId);
            }
            // Writes nothing when the list is empty; otherwise it writes one tag-26 entry per
            // element.
            MiltaryRecordDatas.WriteTo(output, _repeated_miltaryRecordDatas_codec);
        }

        public int CalculateSize()
        {
            int size = 0;
            if (DataId != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(DataId);
            }
            if (ToyGameId != 0L)
            {
                size += 1 + CodedOutputStream.ComputeInt64Size(ToyGameId);
            }
            // The codec-based size covers the tag, length prefix and body of every element,
            // matching what the repeated WriteTo emits.
            size += MiltaryRecordDatas.CalculateSize(_repeated_miltaryRecordDatas_codec);
            return size;
        }

        public void MergeFrom(CodedInputStream input)
        {
            DataId = 0;
            ToyGameId = 0L;
            // Each old entry is passed to MessagePool.Instance.Recycle before Clear empties the
            // list.
            for (int i = 0; i < MiltaryRecordDatas.Count; i++)
            {
                MessagePool.Instance.Recycle(MiltaryRecordDatas[i]);
            }
            MiltaryRecordDatas.Clear();
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        DataId = input.ReadInt32();
                        break;
                    case 16:
                        ToyGameId = input.ReadInt64();
                        break;
                    case 26:
                        // AddEntriesFrom reads this one occurrence and appends it, so entries
                        // build up in stream order.
                        MiltaryRecordDatas.AddEntriesFrom(input, _repeated_miltaryRecordDatas_codec);
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// A single entry: an int opcode in field 1 and an opaque byte payload in field 2.
    /// </summary>
    [ETModel.Message(22054)]
    public class MiltaryRecordData : Google.Protobuf.IMessage
    {
        private static readonly MessageParser<MiltaryRecordData> _parser =
            new MessageParser<MiltaryRecordData>(() => (MiltaryRecordData)MessagePool.Instance.Fetch(typeof(MiltaryRecordData)));

        public static MessageParser<MiltaryRecordData> Parser { get { return _parser; } }

        /// <summary>
        /// ByteString.Empty rather than null, so Data.Length can be read without a guard.
        /// </summary>
        private ByteString data_ = ByteString.Empty;

        public int Opcode { get; set; }

        public ByteString Data
        {
            get { return data_; }
            set { data_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        public void WriteTo(CodedOutputStream output)
        {
            if (Opcode != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Opcode);
            }
            // An empty payload is not written, so after decoding, an empty payload and an absent
            // one look the same.
            if (Data.Length != 0)
            {
                // Tag 18 = (2 << 3) | 2, field 2 as length-delimited.
                output.WriteRawTag(18);
                output.WriteBytes(Data);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (Opcode != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(Opcode);
            }
            if (Data.Length != 0)
            {
                size += 1 + CodedOutputStream.ComputeBytesSize(Data);
            }
            return size;
        }

        public void MergeFrom(CodedInputStream input)
        {
            Opcode = 0;
            // Resets through the backing field, skipping the setter's null check.
            data_ = ByteString.Empty;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        Opcode = input.ReadInt32();
                        break;
                    case 18:
                        Data = input.ReadBytes();
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Request with only the shared RpcId in field 90 and an int64 UserId in field 91. It uses no
    /// field below 90.
    /// </summary>
    [ETModel.Message(22055)]
    public class C2L_GetReliefPayment : Google.Protobuf.IMessage, IUserRequest
    {
        private static readonly MessageParser<C2L_GetReliefPayment> _parser =
            new MessageParser<C2L_GetReliefPayment>(() => (C2L_GetReliefPayment)MessagePool.Instance.Fetch(typeof(C2L_GetReliefPayment)));

        public static MessageParser<C2L_GetReliefPayment> Parser { get { return _parser; } }

        public int RpcId { get; set; }

        public long UserId { get; set; }

        public void WriteTo(CodedOutputStream output)
        {
            if (RpcId != 0)
            {
                output.WriteRawTag(208, 5);
                output.WriteInt32(RpcId);
            }
            // UserId reuses the 216, 5 tag that responses use for Error. The field number is the
            // same, but here the value is an int64.
            if (UserId != 0L)
            {
                output.WriteRawTag(216, 5);
                output.WriteInt64(UserId);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (RpcId != 0)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (UserId != 0L)
            {
                // ComputeInt64Size gives 1 to 10 bytes. For example, UserId 300 takes 2 bytes, so
                // this term is 4.
                size += 2 + CodedOutputStream.ComputeInt64Size(UserId);
            }
            return size;
        }

        public void MergeFrom(CodedInputStream input)
        {
            RpcId = 0;
            UserId = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 720:
                        RpcId = input.ReadInt32();
                        break;
                    case 728:
                        // Tag 728 is field 91, and ReadInt64 matches the int64 that WriteTo
                        // writes.
                        UserId = input.ReadInt64();
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Response with one int BeansNum in field 1 beside the RpcId/Error/Message trailer.
    /// </summary>
    [ETModel.Message(22056)]
    public class L2C_GetReliefPayment : Google.Protobuf.IMessage, IResponse
    {
        private static readonly MessageParser<L2C_GetReliefPayment> _parser =
            new MessageParser<L2C_GetReliefPayment>(() => (L2C_GetReliefPayment)MessagePool.Instance.Fetch(typeof(L2C_GetReliefPayment)));

        public static MessageParser<L2C_GetReliefPayment> Parser { get { return _parser; } }

        private string message_ = "";

        public int RpcId { get; set; }

        public int Error { get; set; }

        public string Message
        {
            get { return message_; }
            set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        public int BeansNum { get; set; }

        public void WriteTo(CodedOutputStream output)
        {
            // A BeansNum of 0 is not written and reads back as 0, so a zero value and an absent
            // one look the same to the receiver.
            if (BeansNum != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(BeansNum);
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
        }

        public int CalculateSize()
        {
            int size = 0;
            if (RpcId != 0)
            {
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
            if (BeansNum != 0)
            {
                // One tag byte for field 1. A BeansNum of 100 adds 1 + 1 = 2 bytes.
                size += 1 + CodedOutputStream.ComputeInt32Size(BeansNum);
            }
            return size;
        }

        public void MergeFrom(CodedInputStream input)
        {
            // All four fields are reset, so a reused instance keeps nothing from an earlier
            // decode.
            BeansNum = 0;
            RpcId = 0;
            Error = 0;
            message_ = "";
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        BeansNum = input.ReadInt32();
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
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Request carrying the caller's RpcId and UserId, plus a repeated list of int64 ids to look up
    /// in field 1.
    /// </summary>
    [ETModel.Message(22057)]
    public class C2L_GetUserInfo : Google.Protobuf.IMessage, IUserRequest
    {
        private static readonly MessageParser<C2L_GetUserInfo> _parser =
            new MessageParser<C2L_GetUserInfo>(() => (C2L_GetUserInfo)MessagePool.Instance.Fetch(typeof(C2L_GetUserInfo)));

        /// <summary>
        /// Tag 10 is field 1 with wire type 2, which makes this a packed codec: the whole list is
        /// written as one length-prefixed block of varints.
        /// </summary>
        private static readonly FieldCodec<long> _repeated_queryUserIds_codec = FieldCodec.ForInt64(10);

        public static MessageParser<C2L_GetUserInfo> Parser { get { return _parser; } }

        public int RpcId { get; set; }

        public long UserId { get; set; }

        public Google.Protobuf.Collections.RepeatedField<long> QueryUserIds { get; set; } =
            new Google.Protobuf.Collections.RepeatedField<long>();

        public void WriteTo(CodedOutputStream output)
        {
            // Emits nothing when QueryUserIds is empty. For ids 1 and 2 it writes tag 10, length
            // 2, then 1 and 2.
            QueryUserIds.WriteTo(output, _repeated_queryUserIds_codec);
            if (RpcId != 0)
            {
                output.WriteRawTag(208, 5);
                output.WriteInt32(RpcId);
            }
            if (UserId != 0L)
            {
                output.WriteRawTag(216, 5);
                output.WriteInt64(UserId);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (RpcId != 0)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (UserId != 0L)
            {
                size += 2 + CodedOutputStream.ComputeInt64Size(UserId);
            }
            // Counts the packed block's tag, length prefix and payload, the same bytes the
            // repeated WriteTo emits. Ids 1 and 2 give 1 + 1 + 2 = 4.
            size += QueryUserIds.CalculateSize(_repeated_queryUserIds_codec);
            return size;
        }

        public void MergeFrom(CodedInputStream input)
        {
            // The ids are plain longs, so clearing needs no recycling.
            QueryUserIds.Clear();
            RpcId = 0;
            UserId = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // Tag 8 is field 1 as an unpacked varint, and tag 10 is the packed form. Both
                    // go to AddEntriesFrom, which reads either layout, so ids arrive in either
                    // encoding.
                    case 8:
                    case 10:
                        QueryUserIds.AddEntriesFrom(input, _repeated_queryUserIds_codec);
                        break;
                    case 720:
                        RpcId = input.ReadInt32();
                        break;
                    case 728:
                        UserId = input.ReadInt64();
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Response carrying a repeated list of User messages in field 1 beside the RpcId/Error/Message
    /// trailer.
    /// </summary>
    [ETModel.Message(22058)]
    public class L2C_GetUserInfo : Google.Protobuf.IMessage, IResponse
    {
        private static readonly MessageParser<L2C_GetUserInfo> _parser =
            new MessageParser<L2C_GetUserInfo>(() => (L2C_GetUserInfo)MessagePool.Instance.Fetch(typeof(L2C_GetUserInfo)));

        /// <summary>
        /// Here tag 10 belongs to a message codec, not a packed one: each User is written as its
        /// own tag-10, length-prefixed entry and parsed with User.Parser.
        /// </summary>
        private static readonly FieldCodec<User> _repeated_userInfos_codec = FieldCodec.ForMessage(10, User.Parser);

        public static MessageParser<L2C_GetUserInfo> Parser { get { return _parser; } }

        private string message_ = "";

        public int RpcId { get; set; }

        public int Error { get; set; }

        public string Message
        {
            get { return message_; }
            set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        public Google.Protobuf.Collections.RepeatedField<User> UserInfos { get; set; } =
            new Google.Protobuf.Collections.RepeatedField<User>();

        public void WriteTo(CodedOutputStream output)
        {
            // The users are written before the trailer fields, and an empty list writes nothing.
            UserInfos.WriteTo(output, _repeated_userInfos_codec);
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
        }

        public int CalculateSize()
        {
            int size = 0;
            if (RpcId != 0)
            {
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
            size += UserInfos.CalculateSize(_repeated_userInfos_codec);
            return size;
        }

        public void MergeFrom(CodedInputStream input)
        {
            // Each previous User is passed to the pool before the list is cleared and refilled.
            for (int i = 0; i < UserInfos.Count; i++)
            {
                MessagePool.Instance.Recycle(UserInfos[i]);
            }
            UserInfos.Clear();
            RpcId = 0;
            Error = 0;
            message_ = "";
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 10:
                        // Each tag-10 occurrence appends one User, in stream order.
                        UserInfos.AddEntriesFrom(input, _repeated_userInfos_codec);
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
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Request with RpcId, UserId, Account and Password in fields 90 to 93, and the user id to
    /// query in field 1.
    /// </summary>
    [ETModel.Message(22059)]
    public class C2L_QueryWinPrizeRecord : Google.Protobuf.IMessage, IAdministratorRequest
    {
        private static readonly MessageParser<C2L_QueryWinPrizeRecord> _parser =
            new MessageParser<C2L_QueryWinPrizeRecord>(() => (C2L_QueryWinPrizeRecord)MessagePool.Instance.Fetch(typeof(C2L_QueryWinPrizeRecord)));

        public static MessageParser<C2L_QueryWinPrizeRecord> Parser { get { return _parser; } }

        /// <summary>
        /// Both strings start empty, and their setters reject null, so the Length checks below
        /// never see null.
        /// </summary>
        private string account_ = "";

        private string password_ = "";

        public int RpcId { get; set; }

        public long UserId { get; set; }

        public string Account
        {
            get { return account_; }
            set { account_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        public string Password
        {
            get { return password_; }
            set { password_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        public long QueryUserId { get; set; }

        public void WriteTo(CodedOutputStream output)
        {
            // QueryUserId in field 1 is written first, before the high-numbered shared fields.
            if (QueryUserId != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(QueryUserId);
            }
            if (RpcId != 0)
            {
                output.WriteRawTag(208, 5);
                output.WriteInt32(RpcId);
            }
            if (UserId != 0L)
            {
                output.WriteRawTag(216, 5);
                output.WriteInt64(UserId);
            }
            if (Account.Length != 0)
            {
                output.WriteRawTag(226, 5);
                output.WriteString(Account);
            }
            if (Password.Length != 0)
            {
                // Field 93 as length-delimited: (93 << 3) | 2 = 746, encoded as 234, 5.
                output.WriteRawTag(234, 5);
                output.WriteString(Password);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (RpcId != 0)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (UserId != 0L)
            {
                size += 2 + CodedOutputStream.ComputeInt64Size(UserId);
            }
            if (Account.Length != 0)
            {
                size += 2 + CodedOutputStream.ComputeStringSize(Account);
            }
            if (Password.Length != 0)
            {
                size += 2 + CodedOutputStream.ComputeStringSize(Password);
            }
            // A zero QueryUserId is left out and decodes as 0.
            if (QueryUserId != 0L)
            {
                size += 1 + CodedOutputStream.ComputeInt64Size(QueryUserId);
            }
            return size;
        }

        public void MergeFrom(CodedInputStream input)
        {
            QueryUserId = 0L;
            RpcId = 0;
            UserId = 0L;
            // The backing fields are reset directly, while the reads below go through the setters.
            account_ = "";
            password_ = "";
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        QueryUserId = input.ReadInt64();
                        break;
                    case 720:
                        RpcId = input.ReadInt32();
                        break;
                    case 728:
                        UserId = input.ReadInt64();
                        break;
                    case 738:
                        Account = input.ReadString();
                        break;
                    case 746:
                        Password = input.ReadString();
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Response carrying a repeated list of WinPrizeRecord messages in field 1 beside the
    /// RpcId/Error/Message trailer.
    /// </summary>
    [ETModel.Message(22060)]
    public class L2C_QueryWinPrizeRecord : Google.Protobuf.IMessage, IResponse
    {
        private static readonly MessageParser<L2C_QueryWinPrizeRecord> _parser =
            new MessageParser<L2C_QueryWinPrizeRecord>(() => (L2C_QueryWinPrizeRecord)MessagePool.Instance.Fetch(typeof(L2C_QueryWinPrizeRecord)));

        /// <summary>
        /// Message codec for field 1: one tag-10, length-prefixed entry per record, parsed with
        /// WinPrizeRecord.Parser.
        /// </summary>
        private static readonly FieldCodec<WinPrizeRecord> _repeated_records_codec = FieldCodec.ForMessage(10, WinPrizeRecord.Parser);

        public static MessageParser<L2C_QueryWinPrizeRecord> Parser { get { return _parser; } }

        private string message_ = "";

        public int RpcId { get; set; }

        public int Error { get; set; }

        public string Message
        {
            get { return message_; }
            set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        public Google.Protobuf.Collections.RepeatedField<WinPrizeRecord> Records { get; set; } =
            new Google.Protobuf.Collections.RepeatedField<WinPrizeRecord>();

        public void WriteTo(CodedOutputStream output)
        {
            // The records are written first, so the trailer fields follow the list in the byte
            // stream, and an empty list writes nothing.
            Records.WriteTo(output, _repeated_records_codec);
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
        }

        public int CalculateSize()
        {
            int size = 0;
            if (RpcId != 0)
            {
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
            // Includes each record's tag, length prefix and body, matching what the repeated
            // WriteTo emits.
            size += Records.CalculateSize(_repeated_records_codec);
            return size;
        }

        public void MergeFrom(CodedInputStream input)
        {
            // The previous records are recycled and the list is cleared before the new ones are
            // read.
            for (int i = 0; i < Records.Count; i++)
            {
                MessagePool.Instance.Recycle(Records[i]);
            }
            Records.Clear();
            RpcId = 0;
            Error = 0;
            message_ = "";
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 10:
                        // Appends one record per tag-10 occurrence, keeping stream order.
                        Records.AddEntriesFrom(input, _repeated_records_codec);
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
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }
}
