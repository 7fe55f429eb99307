/*
 * Defines hand-written protobuf messages, each tagged with a MessageAttribute number and
 * implementing Google.Protobuf.IMessage. Every class follows one pattern. CalculateSize counts the
 * bytes, WriteTo emits only fields that differ from their default, and MergeFrom first resets
 * every field, then reads tags until the input ends and skips tags it does not know. Game-specific
 * fields use field numbers 1 to 3, which have one-byte tags. The shared RpcId, Error, Message and
 * ActorId fields use numbers 90 to 93, which have two-byte tags. Each static Parser builds its
 * instance through MessagePool.Instance.Fetch, and MergeFrom passes nested messages it is about to
 * drop to MessagePool.Instance.Recycle.
 */
using ETModel;
using Google.Protobuf;

namespace ETHotfix
{
    /// <summary>
    /// Carries Score, CountDown and FailRate as varint fields 1, 2 and 3, plus all four shared
    /// fields 90 to 93. 17003 is the number this type's attribute carries, and no two classes below
    /// share a number.
    /// </summary>
    [MessageAttribute(17003)]
    public class Actor_JuBaoPenDeath : Google.Protobuf.IMessage, IActorMessage
    {
        /// <summary>
        /// Field 90 (tag 720). A value of 0 is never written, so a receiver cannot tell 0 from
        /// absent; both read back as 0.
        /// </summary>
        private int rpcId_;
        private int error_;
        /// <summary>
        /// Starts as "" rather than null because WriteTo and CalculateSize call Message.Length
        /// without a null check. The setter keeps it non-null after that.
        /// </summary>
        private string message_ = "";
        private long actorId_;
        private int score_;
        private int countDown_;
        private int failRate_;

        /// <summary>
        /// Shared parser. Its factory gets the instance from MessagePool instead of the
        /// constructor, and MessageParser then fills it by calling MergeFrom.
        /// </summary>
        public static Google.Protobuf.MessageParser<Actor_JuBaoPenDeath> Parser
        {
            get
            {
                return _parser;
            }
        }

        public int RpcId
        {
            get
            {
                return rpcId_;
            }
            set
            {
                rpcId_ = value;
            }
        }
        public int Error
        {
            get
            {
                return error_;
            }
            set
            {
                error_ = value;
            }
        }
        public string Message
        {
            get
            {
                return message_;
            }
            set
            {
                // CheckNotNull throws ArgumentNullException for null, which keeps the Length
                // checks in WriteTo and CalculateSize from failing.
                message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        public long ActorId
        {
            get
            {
                return actorId_;
            }
            set
            {
                actorId_ = value;
            }
        }
        public int Score
        {
            get
            {
                return score_;
            }
            set
            {
                score_ = value;
            }
        }
        public int CountDown
        {
            get
            {
                return countDown_;
            }
            set
            {
                countDown_ = value;
            }
        }
        public int FailRate
        {
            get
            {
                return failRate_;
            }
            set
            {
                failRate_ = value;
            }
        }
        /// <summary>
        /// Writes fields in ascending field-number order, game fields first. A field at its default
        /// is skipped, so an all-default instance writes zero bytes. The count from CalculateSize
        /// must cover exactly the fields written here.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            {
                if (Score != 0)
                {
                    // Tag 8 is (1 << 3) | 0: field 1 with varint wire type. Field numbers up to 15
                    // fit in a single tag byte.
                    output.WriteRawTag(8);
                    output.WriteInt32(Score);
                }
                if (CountDown != 0)
                {
                    // Tag 16 is (2 << 3) | 0: field 2, varint.
                    output.WriteRawTag(16);
                    output.WriteInt32(CountDown);
                }
                if (FailRate != 0)
                {
                    // Tag 24 is (3 << 3) | 0: field 3, varint.
                    output.WriteRawTag(24);
                    output.WriteInt32(FailRate);
                }
                if (RpcId != 0)
                {
                    // The bytes 208, 5 are the varint for 720. 208 - 128 = 80 and 5 × 128 = 640,
                    // so the sum is 720. Then 720 >> 3 = 90 gives field 90, and the low bits 0
                    // give varint type.
                    output.WriteRawTag(208, 5);
                    output.WriteInt32(RpcId);
                }
                if (Error != 0)
                {
                    // The bytes 216, 5 make 88 + 640 = 728, which is field 91 with varint type.
                    output.WriteRawTag(216, 5);
                    output.WriteInt32(Error);
                }
                if (Message.Length != 0)
                {
                    // The bytes 226, 5 make 98 + 640 = 738, which is field 92 with wire type 2
                    // (length-delimited). WriteString then writes a length followed by UTF-8
                    // bytes.
                    output.WriteRawTag(226, 5);
                    output.WriteString(Message);
                }
                if (ActorId != 0L)
                {
                    // The bytes 232, 5 make 104 + 640 = 744, which is field 93 with varint type,
                    // read back with ReadInt64.
                    output.WriteRawTag(232, 5);
                    output.WriteInt64(ActorId);
                }
            }
        }

        /// <summary>
        /// Sums tag bytes plus value size for each field that WriteTo would emit. The order differs
        /// from WriteTo, but only the total matters. Example: Score = 300 and RpcId = 1 give (1 +
        /// 2) + (2 + 1) = 6 bytes, because 300 needs two varint bytes and 1 needs one.
        /// </summary>
        public int CalculateSize()
        {
            {
                int size = 0;
                if (RpcId != 0)
                {
                    // The 2 is the two-byte tag for field 90. A negative int32 is sign-extended,
                    // so its value alone takes 10 bytes.
                    size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
                }
                if (Error != 0)
                {
                    size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
                }
                if (Message.Length != 0)
                {
                    // ComputeStringSize includes the length prefix. For "ok" that is 1 + 2 = 3, so
                    // 5 bytes with the tag.
                    size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
                }
                if (ActorId != 0L)
                {
                    size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
                }
                if (Score != 0)
                {
                    // The 1 is the single tag byte that fields 1 to 15 need.
                    size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Score);
                }
                if (CountDown != 0)
                {
                    size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(CountDown);
                }
                if (FailRate != 0)
                {
                    size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(FailRate);
                }
                return size;
            }
        }

        /// <summary>
        /// Resets every field before reading, so the instance ends up holding only what this input
        /// carries even if it held values before. When a field appears twice in the input, the last
        /// value wins.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            {
                score_ = 0;
                countDown_ = 0;
                failRate_ = 0;
                rpcId_ = 0;
                error_ = 0;
                message_ = "";
                actorId_ = 0L;
                uint tag;
                // ReadTag returns 0 at the end of the input, which ends the loop. Each case must
                // consume exactly its own value so the next ReadTag lands on a tag.
                while ((tag = input.ReadTag()) != 0)
                {
                    switch (tag)
                    {
                        // Tag 8: field 1, Score.
                        case 8:
                        {
                            Score = input.ReadInt32();
                            break;
                        }

                        case 16:
                        {
                            CountDown = input.ReadInt32();
                            break;
                        }

                        case 24:
                        {
                            FailRate = input.ReadInt32();
                            break;
                        }

                        // Tag 720: field 90, matching the 208, 5 bytes WriteTo emits.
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

                        // Tag 738: field 92, length-delimited. The setter's null check always
                        // passes because ReadString returns a string.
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
                        // SkipLastField consumes the value of any unlisted tag, so extra fields
                        // from a sender do not stop parsing. Those fields are dropped, not kept.
                        default:
                        {
                            input.SkipLastField();
                            break;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Leaves every field at its default: zero numbers and an empty Message.
        /// </summary>
        public Actor_JuBaoPenDeath()
        {
        }

        /// <summary>
        /// The cast relies on Fetch returning an object of the requested type. Any other type would
        /// throw InvalidCastException.
        /// </summary>
        static readonly Google.Protobuf.MessageParser<Actor_JuBaoPenDeath> _parser = new Google.Protobuf.MessageParser<Actor_JuBaoPenDeath>(() =>
        {
            return (Actor_JuBaoPenDeath) MessagePool.Instance.Fetch(typeof (Actor_JuBaoPenDeath));
        });
    }

    /// <summary>
    /// Holds CountDown in field 1 and a list of ints in field 2, plus the shared fields. The error
    /// property is named Erorr here but still uses field 91 (tag 728), like Error in the other
    /// classes.
    /// </summary>
    [MessageAttribute(17004)]
    public class Actor_YaoQianShuReward : Google.Protobuf.IMessage, IActorMessage
    {
        private int rpcId_;
        /// <summary>
        /// Field 91. Only the name differs from error_ in the sibling classes; the wire number is
        /// the same.
        /// </summary>
        private int erorr_;
        private string message_ = "";
        private long actorId_;
        private int countDown_;
        /// <summary>
        /// Repeated field 2, written packed by _repeated_scoreList_codec and left out entirely when
        /// empty.
        /// </summary>
        private Google.Protobuf.Collections.RepeatedField<int> scoreList_ = new Google.Protobuf.Collections.RepeatedField<int>();

        public static Google.Protobuf.MessageParser<Actor_YaoQianShuReward> Parser
        {
            get
            {
                return _parser;
            }
        }

        public int RpcId
        {
            get
            {
                return rpcId_;
            }
            set
            {
                rpcId_ = value;
            }
        }
        public int Erorr
        {
            get
            {
                return erorr_;
            }
            set
            {
                erorr_ = value;
            }
        }
        public string Message
        {
            get
            {
                return message_;
            }
            set
            {
                message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        public long ActorId
        {
            get
            {
                return actorId_;
            }
            set
            {
                actorId_ = value;
            }
        }
        public int CountDown
        {
            get
            {
                return countDown_;
            }
            set
            {
                countDown_ = value;
            }
        }
        public Google.Protobuf.Collections.RepeatedField<int> ScoreList
        {
            get
            {
                return scoreList_;
            }
            set
            {
                // Replaces the list object itself, and later WriteTo, CalculateSize and MergeFrom
                // use whichever list is assigned.
                scoreList_ = value;
            }
        }
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            {
                // CountDown takes field 1 in this class, while Actor_JuBaoPenDeath puts it in
                // field 2.
                if (CountDown != 0)
                {
                    output.WriteRawTag(8);
                    output.WriteInt32(CountDown);
                }
                // Packed form writes one tag 18, a byte length, then each int as a varint. For
                // example, [5, 300] gives 18, 3, 5, 172, 2, which is five bytes. An empty list
                // writes nothing.
                scoreList_.WriteTo(output, _repeated_scoreList_codec);
                if (RpcId != 0)
                {
                    output.WriteRawTag(208, 5);
                    output.WriteInt32(RpcId);
                }
                if (Erorr != 0)
                {
                    output.WriteRawTag(216, 5);
                    output.WriteInt32(Erorr);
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
        }

        public int CalculateSize()
        {
            {
                int size = 0;
                if (RpcId != 0)
                {
                    size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
                }
                if (Erorr != 0)
                {
                    size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Erorr);
                }
                if (Message.Length != 0)
                {
                    size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
                }
                if (ActorId != 0L)
                {
                    size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
                }
                if (CountDown != 0)
                {
                    size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(CountDown);
                }
                // The list's own CalculateSize already counts the tag and length prefix, so no tag
                // bytes are added here. The [5, 300] example gives 5.
                size += scoreList_.CalculateSize(_repeated_scoreList_codec);
                return size;
            }
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            {
                countDown_ = 0;
                // The list holds plain ints, so nothing is passed to MessagePool here, unlike the
                // message lists below.
                scoreList_.Clear();
                rpcId_ = 0;
                erorr_ = 0;
                message_ = "";
                actorId_ = 0L;
                uint tag;
                while ((tag = input.ReadTag()) != 0)
                {
                    switch (tag)
                    {
                        case 8:
                        {
                            CountDown = input.ReadInt32();
                            break;
                        }

                        // Tag 16 is one unpacked varint and tag 18 is a packed run. AddEntriesFrom
                        // handles both, so either encoding appends to the same list in input
                        // order.
                        case 16:
                        case 18:
                        {
                            scoreList_.AddEntriesFrom(input, _repeated_scoreList_codec);
                            break;
                        }

                        case 720:
                        {
                            RpcId = input.ReadInt32();
                            break;
                        }

                        case 728:
                        {
                            Erorr = input.ReadInt32();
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
                            input.SkipLastField();
                            break;
                        }
                    }

                }
            }
        }

        public Actor_YaoQianShuReward()
        {
        }

        static readonly Google.Protobuf.MessageParser<Actor_YaoQianShuReward> _parser = new Google.Protobuf.MessageParser<Actor_YaoQianShuReward>(() =>
        {
            return (Actor_YaoQianShuReward) MessagePool.Instance.Fetch(typeof (Actor_YaoQianShuReward));
        });

        /// <summary>
        /// Building the codec with tag 18 (wire type 2) is what makes WriteTo use the packed form.
        /// </summary>
        static readonly Google.Protobuf.FieldCodec<int> _repeated_scoreList_codec = Google.Protobuf.FieldCodec.ForInt32(18);
    }

    /// <summary>
    /// 设置真实姓名
    /// </summary>
    [MessageAttribute(17005)]
    public class Actor_SetRealName_NTT : Google.Protobuf.IMessage, IActorMessage
    {
        /// <summary>
        /// Has no Message field. Its strings are Name (field 1) and Number (field 2), both
        /// length-delimited, next to RpcId, Error and ActorId.
        /// </summary>
        private int rpcId_;
        private int error_;
        private long actorId_;
        /// <summary>
        /// Empty by default. An empty Name is never written and reads back as "".
        /// </summary>
        private string name_ = "";
        private string number_ = "";

        public static Google.Protobuf.MessageParser<Actor_SetRealName_NTT> Parser
        {
            get
            {
                return _parser;
            }
        }

        public int RpcId
        {
            get
            {
                return rpcId_;
            }
            set
            {
                rpcId_ = value;
            }
        }
        public int Error
        {
            get
            {
                return error_;
            }
            set
            {
                error_ = value;
            }
        }
        public long ActorId
        {
            get
            {
                return actorId_;
            }
            set
            {
                actorId_ = value;
            }
        }
        public string Name
        {
            get
            {
                return name_;
            }
            set
            {
                // Rejects null just as Message does, since WriteTo reads Name.Length.
                name_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        public string Number
        {
            get
            {
                return number_;
            }
            set
            {
                number_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            {
                // Tag 10 is (1 << 3) | 2: field 1, length-delimited.
                if (Name.Length != 0)
                {
                    output.WriteRawTag(10);
                    output.WriteString(Name);
                }
                if (Number.Length != 0)
                {
                    // Tag 18 is (2 << 3) | 2: field 2, length-delimited.
                    output.WriteRawTag(18);
                    output.WriteString(Number);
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
                if (ActorId != 0L)
                {
                    output.WriteRawTag(232, 5);
                    output.WriteInt64(ActorId);
                }
            }
        }

        public int CalculateSize()
        {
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
                if (ActorId != 0L)
                {
                    size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
                }
                if (Name.Length != 0)
                {
                    // The length prefix counts UTF-8 bytes, not characters. Three ASCII letters
                    // give 1 + 1 + 3 = 5 bytes, and each character outside ASCII adds 2 to 4
                    // bytes.
                    size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Name);
                }
                if (Number.Length != 0)
                {
                    size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Number);
                }
                return size;
            }
        }

        /// <summary>
        /// Both strings are reset to "" along with the numbers, so a reply without Name or Number
        /// leaves them empty.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            {
                name_ = "";
                number_ = "";
                rpcId_ = 0;
                error_ = 0;
                actorId_ = 0L;
                uint tag;
                while ((tag = input.ReadTag()) != 0)
                {
                    switch (tag)
                    {
                        case 10:
                        {
                            Name = input.ReadString();
                            break;
                        }

                        case 18:
                        {
                            Number = input.ReadString();
                            break;
                        }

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

                        case 744:
                        {
                            ActorId = input.ReadInt64();
                            break;
                        }
                        default:
                        {
                            input.SkipLastField();
                            break;
                        }
                    }

                }
            }
        }

        public Actor_SetRealName_NTT()
        {
        }

        static readonly Google.Protobuf.MessageParser<Actor_SetRealName_NTT> _parser = new Google.Protobuf.MessageParser<Actor_SetRealName_NTT>(() =>
        {
            return (Actor_SetRealName_NTT) MessagePool.Instance.Fetch(typeof (Actor_SetRealName_NTT));
        });
    }

    /// <summary>
    /// Carries only RpcId (field 90) and implements IRequest rather than IActorMessage. With RpcId
    /// at 0 it serializes to zero bytes.
    /// </summary>
    [MessageAttribute(17006)]
    public class C2G_GetLobbyMapInfo : Google.Protobuf.IMessage, IRequest
    {
        private int rpcId_;

        public static Google.Protobuf.MessageParser<C2G_GetLobbyMapInfo> Parser
        {
            get
            {
                return _parser;
            }
        }

        public int RpcId
        {
            get
            {
                return rpcId_;
            }
            set
            {
                rpcId_ = value;
            }
        }
        /// <summary>
        /// Only field 90 can be written. An RpcId of 1 gives 208, 5, 1.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            {
                if (RpcId != 0)
                {
                    output.WriteRawTag(208, 5);
                    output.WriteInt32(RpcId);
                }
            }
        }

        public int CalculateSize()
        {
            {
                int size = 0;
                if (RpcId != 0)
                {
                    // For a positive RpcId the total is 3 to 7 bytes, and for a negative one it is
                    // 12.
                    size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
                }
                return size;
            }
        }

        /// <summary>
        /// Every tag except 720 is skipped, so this class reads any message's RpcId and ignores the
        /// rest.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            {
                rpcId_ = 0;
                uint tag;
                while ((tag = input.ReadTag()) != 0)
                {
                    switch (tag)
                    {
                        case 720:
                        {
                            RpcId = input.ReadInt32();
                            break;
                        }
                        default:
                        {
                            input.SkipLastField();
                            break;
                        }
                    }

                }
            }
        }

        public C2G_GetLobbyMapInfo()
        {
        }

        static readonly Google.Protobuf.MessageParser<C2G_GetLobbyMapInfo> _parser = new Google.Protobuf.MessageParser<C2G_GetLobbyMapInfo>(() =>
        {
            return (C2G_GetLobbyMapInfo) MessagePool.Instance.Fetch(typeof (C2G_GetLobbyMapInfo));
        });
    }

    /// <summary>
    /// Returns LobbyMapInfo entries in repeated field 2 together with RpcId, Error and Message, and
    /// implements IResponse.
    /// </summary>
    [MessageAttribute(17007)]
    public class G2C_GetLobbyMapInfo : Google.Protobuf.IMessage, IResponse
    {
        private int rpcId_;
        private int error_;
        private string message_ = "";
        /// <summary>
        /// Holds nested LobbyMapInfo messages. MergeFrom hands the current ones to
        /// MessagePool.Recycle before refilling.
        /// </summary>
        private Google.Protobuf.Collections.RepeatedField<LobbyMapInfo> lobbyMapInfos_ = new Google.Protobuf.Collections.RepeatedField<LobbyMapInfo>();

        public static Google.Protobuf.MessageParser<G2C_GetLobbyMapInfo> Parser
        {
            get
            {
                return _parser;
            }
        }

        public int RpcId
        {
            get
            {
                return rpcId_;
            }
            set
            {
                rpcId_ = value;
            }
        }
        public int Error
        {
            get
            {
                return error_;
            }
            set
            {
                error_ = value;
            }
        }
        public string Message
        {
            get
            {
                return message_;
            }
            set
            {
                message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        public Google.Protobuf.Collections.RepeatedField<LobbyMapInfo> LobbyMapInfos
        {
            get
            {
                return lobbyMapInfos_;
            }
            set
            {
                lobbyMapInfos_ = value;
            }
        }
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            {
                // Each entry is written with its own tag 18, a length, then its bytes. Message
                // lists are never packed. An empty list writes nothing, and the entries come
                // before the shared fields.
                lobbyMapInfos_.WriteTo(output, _repeated_lobbyMapInfos_codec);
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
        }

        public int CalculateSize()
        {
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
                // Counts one tag byte and one length prefix per entry along with each entry's own
                // size.
                size += lobbyMapInfos_.CalculateSize(_repeated_lobbyMapInfos_codec);
                return size;
            }
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            {
                // Old entries go to MessagePool.Recycle before Clear drops them. Any entry read
                // from LobbyMapInfos before a new MergeFrom should be treated as released
                // afterwards.
                for (int i = 0; i < lobbyMapInfos_.Count; i++)
                {
                    MessagePool.Instance.Recycle(lobbyMapInfos_[i]);
                }
                lobbyMapInfos_.Clear();
                rpcId_ = 0;
                error_ = 0;
                message_ = "";
                uint tag;
                while ((tag = input.ReadTag()) != 0)
                {
                    switch (tag)
                    {
                        case 18:
                        {
                            // Each tag 18 parses one LobbyMapInfo with LobbyMapInfo.Parser and
                            // appends it, keeping server order.
                            lobbyMapInfos_.AddEntriesFrom(input, _repeated_lobbyMapInfos_codec);
                            break;
                        }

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
                        default:
                        {
                            input.SkipLastField();
                            break;
                        }
                    }

                }
            }
        }

        public G2C_GetLobbyMapInfo()
        {
        }

        static readonly Google.Protobuf.MessageParser<G2C_GetLobbyMapInfo> _parser = new Google.Protobuf.MessageParser<G2C_GetLobbyMapInfo>(() =>
        {
            return (G2C_GetLobbyMapInfo) MessagePool.Instance.Fetch(typeof (G2C_GetLobbyMapInfo));
        });

        /// <summary>
        /// Message codec for field 2. Entries are built through LobbyMapInfo.Parser, whose factory
        /// is not shown here.
        /// </summary>
        static readonly Google.Protobuf.FieldCodec<LobbyMapInfo> _repeated_lobbyMapInfos_codec = Google.Protobuf.FieldCodec.ForMessage(18, LobbyMapInfo.Parser);
    }

    /// <summary>
    /// 请求匹配 req
    /// </summary>
    [MessageAttribute(17008)]
    public class C2G_StartMatch_Req : Google.Protobuf.IMessage, IRequest
    {
        /// <summary>
        /// Same wire layout as C2G_GetLobbyMapInfo: only RpcId in field 90. The attribute number is
        /// what sets the two types apart.
        /// </summary>
        private int rpcId_;

        public static Google.Protobuf.MessageParser<C2G_StartMatch_Req> Parser
        {
            get
            {
                return _parser;
            }
        }

        public int RpcId
        {
            get
            {
                return rpcId_;
            }
            set
            {
                rpcId_ = value;
            }
        }
        /// <summary>
        /// An unset RpcId writes nothing, leaving an empty payload.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            {
                if (RpcId != 0)
                {
                    output.WriteRawTag(208, 5);
                    output.WriteInt32(RpcId);
                }
            }
        }

        public int CalculateSize()
        {
            {
                int size = 0;
                if (RpcId != 0)
                {
                    size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
                }
                return size;
            }
        }

        /// <summary>
        /// Any field other than RpcId is skipped and lost.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            {
                rpcId_ = 0;
                uint tag;
                while ((tag = input.ReadTag()) != 0)
                {
                    switch (tag)
                    {
                        case 720:
                        {
                            RpcId = input.ReadInt32();
                            break;
                        }
                        default:
                        {
                            input.SkipLastField();
                            break;
                        }
                    }

                }
            }
        }

        public C2G_StartMatch_Req()
        {
        }

        /// <summary>
        /// Fetches through MessagePool like every other parser in this namespace.
        /// </summary>
        static readonly Google.Protobuf.MessageParser<C2G_StartMatch_Req> _parser = new Google.Protobuf.MessageParser<C2G_StartMatch_Req>(() =>
        {
            return (C2G_StartMatch_Req) MessagePool.Instance.Fetch(typeof (C2G_StartMatch_Req));
        });
    }

    /// <summary>
    /// 开始匹配 response
    /// </summary>
    [MessageAttribute(17009)]
    public class G2C_StartMatch_Back : Google.Protobuf.IMessage, IResponse
    {
        /// <summary>
        /// Reply with no payload of its own: RpcId, Error and Message only.
        /// </summary>
        private int rpcId_;
        private int error_;
        private string message_ = "";

        public static Google.Protobuf.MessageParser<G2C_StartMatch_Back> Parser
        {
            get
            {
                return _parser;
            }
        }

        public int RpcId
        {
            get
            {
                return rpcId_;
            }
            set
            {
                rpcId_ = value;
            }
        }
        public int Error
        {
            get
            {
                return error_;
            }
            set
            {
                error_ = value;
            }
        }
        public string Message
        {
            get
            {
                return message_;
            }
            set
            {
                message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        /// <summary>
        /// A reply with Error 0 and an empty Message writes only the RpcId, so success and an
        /// absent error code read the same.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            {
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
        }

        public int CalculateSize()
        {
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
                    // Message adds 2 tag bytes plus its length prefix and UTF-8 bytes. "fail"
                    // would add 2 + 1 + 4 = 7.
                    size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
                }
                return size;
            }
        }

        /// <summary>
        /// Error and Message are reset, so a reply without them reads as Error 0 with an empty
        /// Message.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            {
                rpcId_ = 0;
                error_ = 0;
                message_ = "";
                uint tag;
                while ((tag = input.ReadTag()) != 0)
                {
                    switch (tag)
                    {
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
                        default:
                        {
                            input.SkipLastField();
                            break;
                        }
                    }

                }
            }
        }

        public G2C_StartMatch_Back()
        {
        }

        static readonly Google.Protobuf.MessageParser<G2C_StartMatch_Back> _parser = new Google.Protobuf.MessageParser<G2C_StartMatch_Back>(() =>
        {
            return (G2C_StartMatch_Back) MessagePool.Instance.Fetch(typeof (G2C_StartMatch_Back));
        });
    }

    /// <summary>
    /// Carries MatchingNumber in field 1 plus RpcId and ActorId, with no Error or Message.
    /// Actor_MeldaVexMatcherReduceOne_NTT has the identical wire layout, so only the attribute
    /// number tells them apart.
    /// </summary>
    [MessageAttribute(17010)]
    public class Actor_MeldaVexMatcherPlusOne_NTT : Google.Protobuf.IMessage, IActorMessage
    {
        private int rpcId_;
        private long actorId_;
        /// <summary>
        /// A value of 0 is not written and reads back as 0, so a zero count and a missing count
        /// look the same to the receiver.
        /// </summary>
        private int matchingNumber_;

        public static Google.Protobuf.MessageParser<Actor_MeldaVexMatcherPlusOne_NTT> Parser
        {
            get
            {
                return _parser;
            }
        }

        public int RpcId
        {
            get
            {
                return rpcId_;
            }
            set
            {
                rpcId_ = value;
            }
        }
        public long ActorId
        {
            get
            {
                return actorId_;
            }
            set
            {
                actorId_ = value;
            }
        }
        public int MatchingNumber
        {
            get
            {
                return matchingNumber_;
            }
            set
            {
                matchingNumber_ = value;
            }
        }
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            {
                // Tag 8 gives field 1 as a varint. A MatchingNumber of 5 writes 8, 5.
                if (MatchingNumber != 0)
                {
                    output.WriteRawTag(8);
                    output.WriteInt32(MatchingNumber);
                }
                if (RpcId != 0)
                {
                    output.WriteRawTag(208, 5);
                    output.WriteInt32(RpcId);
                }
                if (ActorId != 0L)
                {
                    output.WriteRawTag(232, 5);
                    output.WriteInt64(ActorId);
                }
            }
        }

        public int CalculateSize()
        {
            {
                int size = 0;
                if (RpcId != 0)
                {
                    size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
                }
                if (ActorId != 0L)
                {
                    size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
                }
                if (MatchingNumber != 0)
                {
                    // A count below 128 takes one varint byte, so the field costs 2 bytes.
                    size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(MatchingNumber);
                }
                return size;
            }
        }

        /// <summary>
        /// Only tags 8, 720 and 744 are read. An Error or Message sent by mistake is skipped.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            {
                matchingNumber_ = 0;
                rpcId_ = 0;
                actorId_ = 0L;
                uint tag;
                while ((tag = input.ReadTag()) != 0)
                {
                    switch (tag)
                    {
                        case 8:
                        {
                            MatchingNumber = input.ReadInt32();
                            break;
                        }

                        case 720:
                        {
                            RpcId = input.ReadInt32();
                            break;
                        }

                        case 744:
                        {
                            ActorId = input.ReadInt64();
                            break;
                        }
                        default:
                        {
                            input.SkipLastField();
                            break;
                        }
                    }

                }
            }
        }

        public Actor_MeldaVexMatcherPlusOne_NTT()
        {
        }

        /// <summary>
        /// The cast must match the type requested from MessagePool, as in every parser here.
        /// </summary>
        static readonly Google.Protobuf.MessageParser<Actor_MeldaVexMatcherPlusOne_NTT> _parser = new Google.Protobuf.MessageParser<Actor_MeldaVexMatcherPlusOne_NTT>(() =>
        {
            return (Actor_MeldaVexMatcherPlusOne_NTT) MessagePool.Instance.Fetch(typeof (Actor_MeldaVexMatcherPlusOne_NTT));
        });
    }

    /// <summary>
    /// Field for field the same as Actor_MeldaVexMatcherPlusOne_NTT, so code handling one can be
    /// mirrored for the other.
    /// </summary>
    [MessageAttribute(17011)]
    public class Actor_MeldaVexMatcherReduceOne_NTT : Google.Protobuf.IMessage, IActorMessage
    {
        private int rpcId_;
        private long actorId_;
        /// <summary>
        /// Field 1, varint. It is skipped on write when 0, like the other numeric fields.
        /// </summary>
        private int matchingNumber_;

        public static Google.Protobuf.MessageParser<Actor_MeldaVexMatcherReduceOne_NTT> Parser
        {
            get
            {
                return _parser;
            }
        }

        public int RpcId
        {
            get
            {
                return rpcId_;
            }
            set
            {
                rpcId_ = value;
            }
        }
        public long ActorId
        {
            get
            {
                return actorId_;
            }
            set
            {
                actorId_ = value;
            }
        }
        public int MatchingNumber
        {
            get
            {
                return matchingNumber_;
            }
            set
            {
                matchingNumber_ = value;
            }
        }
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            {
                // Same tag 8 as the sibling class, so bytes from one would parse cleanly as the
                // other.
                if (MatchingNumber != 0)
                {
                    output.WriteRawTag(8);
                    output.WriteInt32(MatchingNumber);
                }
                if (RpcId != 0)
                {
                    output.WriteRawTag(208, 5);
                    output.WriteInt32(RpcId);
                }
                if (ActorId != 0L)
                {
                    output.WriteRawTag(232, 5);
                    output.WriteInt64(ActorId);
                }
            }
        }

        public int CalculateSize()
        {
            {
                int size = 0;
                if (RpcId != 0)
                {
                    size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
                }
                if (ActorId != 0L)
                {
                    size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
                }
                if (MatchingNumber != 0)
                {
                    size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(MatchingNumber);
                }
                return size;
            }
        }

        /// <summary>
        /// Resets MatchingNumber, RpcId and ActorId before reading, as in the sibling class.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            {
                matchingNumber_ = 0;
                rpcId_ = 0;
                actorId_ = 0L;
                uint tag;
                while ((tag = input.ReadTag()) != 0)
                {
                    switch (tag)
                    {
                        case 8:
                        {
                            MatchingNumber = input.ReadInt32();
                            break;
                        }

                        case 720:
                        {
                            RpcId = input.ReadInt32();
                            break;
                        }

                        case 744:
                        {
                            ActorId = input.ReadInt64();
                            break;
                        }
                        default:
                        {
                            input.SkipLastField();
                            break;
                        }
                    }

                }
            }
        }

        public Actor_MeldaVexMatcherReduceOne_NTT()
        {
        }

        static readonly Google.Protobuf.MessageParser<Actor_MeldaVexMatcherReduceOne_NTT> _parser = new Google.Protobuf.MessageParser<Actor_MeldaVexMatcherReduceOne_NTT>(() =>
        {
            return (Actor_MeldaVexMatcherReduceOne_NTT) MessagePool.Instance.Fetch(typeof (Actor_MeldaVexMatcherReduceOne_NTT));
        });
    }

    /// <summary>
    /// 玩家进入房间
    /// </summary>
    [MessageAttribute(17012)]
    public class Actor_GamerEnterRoom_Ntt : Google.Protobuf.IMessage, IActorMessage
    {
        /// <summary>
        /// Lists GamerInfo entries in repeated field 1 alongside RpcId and ActorId. There is no
        /// Error or Message.
        /// </summary>
        private int rpcId_;
        private long actorId_;
        /// <summary>
        /// Holds nested GamerInfo messages, which MergeFrom passes to MessagePool.Recycle before
        /// reading new ones.
        /// </summary>
        private Google.Protobuf.Collections.RepeatedField<GamerInfo> gamers_ = new Google.Protobuf.Collections.RepeatedField<GamerInfo>();

        public static Google.Protobuf.MessageParser<Actor_GamerEnterRoom_Ntt> Parser
        {
            get
            {
                return _parser;
            }
        }

        public int RpcId
        {
            get
            {
                return rpcId_;
            }
            set
            {
                rpcId_ = value;
            }
        }
        public long ActorId
        {
            get
            {
                return actorId_;
            }
            set
            {
                actorId_ = value;
            }
        }
        public Google.Protobuf.Collections.RepeatedField<GamerInfo> Gamers
        {
            get
            {
                return gamers_;
            }
            set
            {
                gamers_ = value;
            }
        }
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            {
                // Each GamerInfo is written as tag 10, a length, then its bytes, ahead of the
                // shared fields. An empty room list writes nothing.
                gamers_.WriteTo(output, _repeated_gamers_codec);
                if (RpcId != 0)
                {
                    output.WriteRawTag(208, 5);
                    output.WriteInt32(RpcId);
                }
                if (ActorId != 0L)
                {
                    output.WriteRawTag(232, 5);
                    output.WriteInt64(ActorId);
                }
            }
        }

        public int CalculateSize()
        {
            {
                int size = 0;
                if (RpcId != 0)
                {
                    size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
                }
                if (ActorId != 0L)
                {
                    size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
                }
                // Includes per-entry tag and length bytes on top of each GamerInfo's own size.
                size += gamers_.CalculateSize(_repeated_gamers_codec);
                return size;
            }
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            {
                // Entries from an earlier read go back to MessagePool before Clear, so references
                // to them should not be used after a new MergeFrom.
                for (int i = 0; i < gamers_.Count; i++)
                {
                    MessagePool.Instance.Recycle(gamers_[i]);
                }
                gamers_.Clear();
                rpcId_ = 0;
                actorId_ = 0L;
                uint tag;
                while ((tag = input.ReadTag()) != 0)
                {
                    switch (tag)
                    {
                        case 10:
                        {
                            // Each tag 10 appends one GamerInfo parsed by GamerInfo.Parser, in
                            // input order.
                            gamers_.AddEntriesFrom(input, _repeated_gamers_codec);
                            break;
                        }

                        case 720:
                        {
                            RpcId = input.ReadInt32();
                            break;
                        }

                        case 744:
                        {
                            ActorId = input.ReadInt64();
                            break;
                        }
                        default:
                        {
                            input.SkipLastField();
                            break;
                        }
                    }

                }
            }
        }

        public Actor_GamerEnterRoom_Ntt()
        {
        }

        static readonly Google.Protobuf.MessageParser<Actor_GamerEnterRoom_Ntt> _parser = new Google.Protobuf.MessageParser<Actor_GamerEnterRoom_Ntt>(() =>
        {
            return (Actor_GamerEnterRoom_Ntt) MessagePool.Instance.Fetch(typeof (Actor_GamerEnterRoom_Ntt));
        });

        /// <summary>
        /// Field 1 with wire type 2 gives tag 10 for each entry.
        /// </summary>
        static readonly Google.Protobuf.FieldCodec<GamerInfo> _repeated_gamers_codec = Google.Protobuf.FieldCodec.ForMessage(10, GamerInfo.Parser);
    }
}
