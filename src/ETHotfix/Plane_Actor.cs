/*
 * Protobuf message classes sent as actor messages. Each type holds its own payload fields at field
 * numbers 1 to 8, plus four shared header fields, RpcId, Error, Message and ActorId, at field
 * numbers 90 to 93. WriteTo emits only non-default fields, in ascending field-number order, and
 * CalculateSize must give exactly the byte count WriteTo produces. MergeFrom resets every field
 * and then reads tags until the stream ends. Parser builds instances through
 * MessagePool.Instance.Fetch rather than new, which is why each MergeFrom starts by clearing all
 * state.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Carries a user id and an info string alongside the shared header fields; both payload fields
    /// sit at field numbers 1 and 2, so each costs one tag byte on the wire.
    /// </summary>
    [ETModel.Message(17054)]
    public class Actor_GlobalMessage : Google.Protobuf.IMessage, IActorMessage
    {
        /// <summary>
        /// Backing strings start as "" rather than null, so the Length checks in WriteTo and
        /// CalculateSize never meet null on a fresh instance.
        /// </summary>
        private string message_ = "";
        private string info_ = "";

        public int RpcId { get; set; }
        public int Error { get; set; }
        /// <summary>
        /// The setter rejects null through ProtoPreconditions.CheckNotNull, which throws
        /// ArgumentNullException, keeping the non-null string invariant that the serializers rely
        /// on.
        /// </summary>
        public string Message
        {
            get { return message_; }
            set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }
        public long ActorId { get; set; }
        public long UserId { get; set; }
        public string Info
        {
            get { return info_; }
            set { info_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        /// <summary>
        /// Fields equal to their default (0 or an empty string) are skipped, as proto3 does, so an
        /// all-default message writes zero bytes; output runs field 1, field 2, then fields 90 to
        /// 93.
        /// </summary>
        public void WriteTo(CodedOutputStream output)
        {
            if (UserId != 0L)
            {
                // Raw tag 8 is field 1 with varint wire type ((1 << 3) | 0); tag 18 below is field
                // 2 length-delimited ((2 << 3) | 2).
                output.WriteRawTag(8);
                output.WriteInt64(UserId);
            }
            if (Info.Length != 0)
            {
                output.WriteRawTag(18);
                output.WriteString(Info);
            }
            if (RpcId != 0)
            {
                // The pair 208, 5 is the two-byte varint of tag 720, which is field 90 varint: 720
                // & 0x7F = 80, which becomes 208 with the continuation bit set, and 720 >> 7 = 5.
                // The same pattern gives 216,5 = 728 (field 91), 226,5 = 738 (field 92,
                // length-delimited) and 232,5 = 744 (field 93).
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
        /// Sums tag size plus value size for every field WriteTo would emit; the summation order
        /// differs from WriteTo's, but the total is the same, and it must match WriteTo byte for
        /// byte for any caller that sizes a buffer from it.
        /// </summary>
        public int CalculateSize()
        {
            int num = 0;
            if (RpcId != 0)
            {
                // The constant 2 is the tag length for fields 90 and up, while fields 1 to 15 use
                // 1. Example: RpcId = 300 gives 2 + 2 = 4 bytes, while RpcId = -1 gives 2 + 10 =
                // 12, because negative int32 values are sign-extended to a ten-byte varint.
                num += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (Error != 0)
            {
                num += 2 + CodedOutputStream.ComputeInt32Size(Error);
            }
            if (Message.Length != 0)
            {
                num += 2 + CodedOutputStream.ComputeStringSize(Message);
            }
            if (ActorId != 0L)
            {
                num += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
            }
            if (UserId != 0L)
            {
                num += 1 + CodedOutputStream.ComputeInt64Size(UserId);
            }
            if (Info.Length != 0)
            {
                // ComputeStringSize counts the length prefix plus the UTF-8 bytes, so Info = "abc"
                // adds 1 + (1 + 3) = 5.
                num += 1 + CodedOutputStream.ComputeStringSize(Info);
            }
            return num;
        }

        /// <summary>
        /// Every field is reset first rather than merged into, so fields missing from the input end
        /// up at their defaults instead of keeping what a pooled instance held before.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            this.UserId = 0L;
            this.Info = "";
            this.RpcId = 0;
            this.Error = 0;
            this.Message = "";
            this.ActorId = 0L;
            uint num;
            // ReadTag returns 0 once the input is exhausted, which ends the loop; if a scalar
            // field appears twice, the later value overwrites the earlier one.
            while ((num = input.ReadTag()) != 0U)
            {
                switch (num)
                {
                    case 8U:
                        this.UserId = input.ReadInt64();
                        break;
                    case 18U:
                        this.Info = input.ReadString();
                        break;
                    // Header tags are matched as full uint values (field number times 8 plus wire
                    // type), the decoded form of the raw byte pairs written in WriteTo.
                    case 720U:
                        this.RpcId = input.ReadInt32();
                        break;
                    case 728U:
                        this.Error = input.ReadInt32();
                        break;
                    case 738U:
                        this.Message = input.ReadString();
                        break;
                    case 744U:
                        this.ActorId = input.ReadInt64();
                        break;
                    // Unrecognised tags are skipped rather than rejected, including a known field
                    // number that arrives with a different wire type, so input carrying extra
                    // fields still parses.
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }

        /// <summary>
        /// The factory given to MessageParser fetches from MessagePool instead of constructing, so
        /// the parser's MergeFrom may run on an object that carries values from earlier use; the
        /// resets at the top of MergeFrom keep those values from leaking into the new message.
        /// </summary>
        public static MessageParser<Actor_GlobalMessage> Parser { get; } = new MessageParser<Actor_GlobalMessage>(() => { return (Actor_GlobalMessage)MessagePool.Instance.Fetch(typeof(Actor_GlobalMessage)); });
    }

    /// <summary>
    /// Describes one plane with eight payload fields (numbers 1 to 8) ahead of the shared header;
    /// Speed is the only fixed-width field in these types.
    /// </summary>
    [ETModel.Message(17055)]
    public class Actor_NewPlane : Google.Protobuf.IMessage, IActorMessage
    {
        private string message_ = "";
        private string planePrefab_ = "";
        private string startTime_ = "";
        private string endTime_ = "";
        private string objectId_ = "";

        public int RpcId { get; set; }
        public int Error { get; set; }
        public string Message
        {
            get { return message_; }
            set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }
        public long ActorId { get; set; }
        public int PlaneId { get; set; }
        public string PlanePrefab
        {
            get { return planePrefab_; }
            set { planePrefab_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }
        public int RouteId { get; set; }
        public double Speed { get; set; }
        public string StartTime
        {
            get { return startTime_; }
            set { startTime_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }
        public string EndTime
        {
            get { return endTime_; }
            set { endTime_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }
        public string ObjectId
        {
            get { return objectId_; }
            set { objectId_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }
        public int Level { get; set; }

        /// <summary>
        /// Payload fields 1 to 8 come first and the header fields last, keeping ascending field
        /// order; zero, 0.0 and empty strings are all left out.
        /// </summary>
        public void WriteTo(CodedOutputStream output)
        {
            if (PlaneId != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(PlaneId);
            }
            if (PlanePrefab.Length != 0)
            {
                output.WriteRawTag(18);
                output.WriteString(PlanePrefab);
            }
            if (RouteId != 0)
            {
                output.WriteRawTag(24);
                output.WriteInt32(RouteId);
            }
            // Speed uses tag 33, which is field 4 with wire type 1 (fixed64), so it is written as
            // eight raw bytes rather than a varint. The != 0.0 test also treats -0.0 as default
            // and drops it, while NaN compares unequal and is written.
            if (Speed != 0.0)
            {
                output.WriteRawTag(33);
                output.WriteDouble(Speed);
            }
            if (StartTime.Length != 0)
            {
                output.WriteRawTag(42);
                output.WriteString(StartTime);
            }
            if (EndTime.Length != 0)
            {
                output.WriteRawTag(50);
                output.WriteString(EndTime);
            }
            if (ObjectId.Length != 0)
            {
                output.WriteRawTag(58);
                output.WriteString(ObjectId);
            }
            if (Level != 0)
            {
                output.WriteRawTag(64);
                output.WriteInt32(Level);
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
        /// Example: PlaneId = 5 and Speed = 1.5 with everything else default gives (1 + 1) + 9 = 11
        /// bytes.
        /// </summary>
        public int CalculateSize()
        {
            int num = 0;
            if (RpcId != 0)
            {
                num += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (Error != 0)
            {
                num += 2 + CodedOutputStream.ComputeInt32Size(Error);
            }
            if (Message.Length != 0)
            {
                num += 2 + CodedOutputStream.ComputeStringSize(Message);
            }
            if (ActorId != 0L)
            {
                num += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
            }
            if (PlaneId != 0)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(PlaneId);
            }
            if (PlanePrefab.Length != 0)
            {
                num += 1 + CodedOutputStream.ComputeStringSize(PlanePrefab);
            }
            if (RouteId != 0)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(RouteId);
            }
            if (Speed != 0.0)
            {
                // Fixed64 needs no size computation: 1 tag byte plus 8 value bytes = 9.
                num += 9;
            }
            if (StartTime.Length != 0)
            {
                num += 1 + CodedOutputStream.ComputeStringSize(StartTime);
            }
            if (EndTime.Length != 0)
            {
                num += 1 + CodedOutputStream.ComputeStringSize(EndTime);
            }
            if (ObjectId.Length != 0)
            {
                num += 1 + CodedOutputStream.ComputeStringSize(ObjectId);
            }
            if (Level != 0)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(Level);
            }
            return num;
        }

        /// <summary>
        /// Clears all twelve fields before reading, for the same pooled-instance reason as the
        /// other message types.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            this.PlaneId = 0;
            this.PlanePrefab = "";
            this.RouteId = 0;
            this.Speed = 0.0;
            this.StartTime = "";
            this.EndTime = "";
            this.ObjectId = "";
            this.Level = 0;
            this.RpcId = 0;
            this.Error = 0;
            this.Message = "";
            this.ActorId = 0L;
            uint num;
            while ((num = input.ReadTag()) != 0U)
            {
                switch (num)
                {
                    case 8U:
                        this.PlaneId = input.ReadInt32();
                        break;
                    case 18U:
                        this.PlanePrefab = input.ReadString();
                        break;
                    case 24U:
                        this.RouteId = input.ReadInt32();
                        break;
                    // Tag 33 must be read with ReadDouble; reading it as a varint would misalign
                    // every later field.
                    case 33U:
                        this.Speed = input.ReadDouble();
                        break;
                    case 42U:
                        this.StartTime = input.ReadString();
                        break;
                    case 50U:
                        this.EndTime = input.ReadString();
                        break;
                    case 58U:
                        this.ObjectId = input.ReadString();
                        break;
                    case 64U:
                        this.Level = input.ReadInt32();
                        break;
                    case 720U:
                        this.RpcId = input.ReadInt32();
                        break;
                    case 728U:
                        this.Error = input.ReadInt32();
                        break;
                    case 738U:
                        this.Message = input.ReadString();
                        break;
                    case 744U:
                        this.ActorId = input.ReadInt64();
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }

        /// <summary>
        /// Parses into a pooled instance, relying on the resets in MergeFrom above.
        /// </summary>
        public static MessageParser<Actor_NewPlane> Parser { get; } = new MessageParser<Actor_NewPlane>(() => { return (Actor_NewPlane)MessagePool.Instance.Fetch(typeof(Actor_NewPlane)); });
    }

    /// <summary>
    /// Batches several PlaneData entries with a server time; PlaneDatas is the only nested-message
    /// field in these types and is encoded through a FieldCodec instead of hand-written tag calls.
    /// </summary>
    [ETModel.Message(17056)]
    public class Actor_NewPlaneGroup : Google.Protobuf.IMessage, IActorMessage
    {
        private string message_ = "";

        public int RpcId { get; set; }
        public int Error { get; set; }
        public string Message
        {
            get { return message_; }
            set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }
        public long ActorId { get; set; }
        public long ServerTime { get; set; }
        /// <summary>
        /// MergeFrom clears and refills this same list instance rather than assigning a new one.
        /// </summary>
        public RepeatedField<PlaneData> PlaneDatas { get; set; } = new RepeatedField<PlaneData>();

        public void WriteTo(CodedOutputStream output)
        {
            // Example: ServerTime = 1000 costs 1 tag byte plus a 2-byte varint = 3 bytes; a
            // negative value would take a ten-byte varint.
            if (ServerTime != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt64(ServerTime);
            }
            // Writes each entry with its own tag 18 and length prefix, and an empty list writes
            // nothing; placing it between field 1 and field 90 keeps ascending field order.
            this.PlaneDatas.WriteTo(output, _repeated_planeDatas_codec);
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
            int num = 0;
            if (RpcId != 0)
            {
                num += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (Error != 0)
            {
                num += 2 + CodedOutputStream.ComputeInt32Size(Error);
            }
            if (Message.Length != 0)
            {
                num += 2 + CodedOutputStream.ComputeStringSize(Message);
            }
            if (ActorId != 0L)
            {
                num += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
            }
            if (ServerTime != 0)
            {
                num += 1 + CodedOutputStream.ComputeInt64Size(ServerTime);
            }
            // The codec adds, for each entry, one tag byte, the length varint and the entry's own
            // size. Example: two entries of 10 bytes each add 2 × (1 + 1 + 10) = 24.
            num += this.PlaneDatas.CalculateSize(_repeated_planeDatas_codec);
            return num;
        }

        /// <summary>
        /// One static codec is shared by all instances; 18U binds it to field 2, length-delimited,
        /// and PlaneData.Parser creates each nested entry. The same codec serves writing, sizing
        /// and reading, so all three agree on the tag.
        /// </summary>
        private static readonly FieldCodec<PlaneData> _repeated_planeDatas_codec = FieldCodec.ForMessage(18U, PlaneData.Parser);

        public void MergeFrom(CodedInputStream input)
        {
            this.ServerTime = 0L;
            // Entries from the previous contents go to MessagePool.Instance.Recycle before Clear,
            // so the group treats its PlaneData objects as its own; a reference to one kept across
            // a later MergeFrom on the same group points at an object that has already been given
            // back.
            foreach (var planeData in this.PlaneDatas)
            {
                MessagePool.Instance.Recycle(planeData);
            }

            this.PlaneDatas.Clear();
            this.RpcId = 0;
            this.Error = 0;
            this.Message = "";
            this.ActorId = 0L;
            uint num;
            while ((num = input.ReadTag()) != 0U)
            {
                switch (num)
                {
                    case 8U:
                        this.ServerTime = input.ReadInt64();
                        break;
                    case 18U:
                        // AddEntriesFrom appends rather than replaces, so each tag-18 occurrence
                        // in the stream adds one more PlaneData, and entries accumulate instead of
                        // overwriting as the scalar fields do.
                        this.PlaneDatas.AddEntriesFrom(input, _repeated_planeDatas_codec);
                        break;
                    case 720U:
                        this.RpcId = input.ReadInt32();
                        break;
                    case 728U:
                        this.Error = input.ReadInt32();
                        break;
                    case 738U:
                        this.Message = input.ReadString();
                        break;
                    case 744U:
                        this.ActorId = input.ReadInt64();
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }

        /// <summary>
        /// Parses into a pooled instance; MergeFrom recycles any PlaneData entries that instance
        /// still held.
        /// </summary>
        public static MessageParser<Actor_NewPlaneGroup> Parser { get; } = new MessageParser<Actor_NewPlaneGroup>(() => { return (Actor_NewPlaneGroup)MessagePool.Instance.Fetch(typeof(Actor_NewPlaneGroup)); });
    }

    /// <summary>
    /// Reports a plane by PlaneId and ObjectId with two independent flags; nothing here ties IsDead
    /// and IsOut together, so both can be true or both false.
    /// </summary>
    [ETModel.Message(17057)]
    public class Actor_PlaneOutOrDie : Google.Protobuf.IMessage, IActorMessage
    {
        private string message_ = "";
        private string objectId_ = "";

        public int RpcId { get; set; }
        public int Error { get; set; }
        public string Message
        {
            get { return message_; }
            set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }
        public long ActorId { get; set; }
        public int PlaneId { get; set; }
        public string ObjectId
        {
            get { return objectId_; }
            set { objectId_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }
        public bool IsDead { get; set; }
        public bool IsOut { get; set; }

        public void WriteTo(CodedOutputStream output)
        {
            if (PlaneId != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(PlaneId);
            }
            if (ObjectId.Length != 0)
            {
                output.WriteRawTag(18);
                output.WriteString(ObjectId);
            }
            // A bool is written only when true; false is the default and costs nothing on the
            // wire.
            if (IsDead)
            {
                output.WriteRawTag(24);
                output.WriteBool(IsDead);
            }
            if (IsOut)
            {
                output.WriteRawTag(32);
                output.WriteBool(IsOut);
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
            int num = 0;
            if (RpcId != 0)
            {
                num += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (Error != 0)
            {
                num += 2 + CodedOutputStream.ComputeInt32Size(Error);
            }
            if (Message.Length != 0)
            {
                num += 2 + CodedOutputStream.ComputeStringSize(Message);
            }
            if (ActorId != 0L)
            {
                num += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
            }
            if (PlaneId != 0)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(PlaneId);
            }
            if (ObjectId.Length != 0)
            {
                num += 1 + CodedOutputStream.ComputeStringSize(ObjectId);
            }
            // Each true flag costs 1 tag byte plus 1 value byte = 2.
            if (IsDead)
            {
                num += 2;
            }
            if (IsOut)
            {
                num += 2;
            }
            return num;
        }

        /// <summary>
        /// Resets both flags to false, so a flag absent from the input reads as false.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            this.PlaneId = 0;
            this.ObjectId = "";
            this.IsDead = false;
            this.IsOut = false;
            this.RpcId = 0;
            this.Error = 0;
            this.Message = "";
            this.ActorId = 0L;
            uint num;
            while ((num = input.ReadTag()) != 0U)
            {
                switch (num)
                {
                    case 8U:
                        this.PlaneId = input.ReadInt32();
                        break;
                    case 18U:
                        this.ObjectId = input.ReadString();
                        break;
                    case 24U:
                        this.IsDead = input.ReadBool();
                        break;
                    case 32U:
                        this.IsOut = input.ReadBool();
                        break;
                    case 720U:
                        this.RpcId = input.ReadInt32();
                        break;
                    case 728U:
                        this.Error = input.ReadInt32();
                        break;
                    case 738U:
                        this.Message = input.ReadString();
                        break;
                    case 744U:
                        this.ActorId = input.ReadInt64();
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }

        public static MessageParser<Actor_PlaneOutOrDie> Parser { get; } = new MessageParser<Actor_PlaneOutOrDie>(() => { return (Actor_PlaneOutOrDie)MessagePool.Instance.Fetch(typeof(Actor_PlaneOutOrDie)); });
    }

    /// <summary>
    /// Carries a single integer ClearId at field 1 plus the shared header.
    /// </summary>
    [ETModel.Message(17058)]
    public class Actor_PlaneClear : Google.Protobuf.IMessage, IActorMessage
    {
        private string message_ = "";

        public int RpcId { get; set; }
        public int Error { get; set; }
        public string Message
        {
            get { return message_; }
            set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }
        public long ActorId { get; set; }
        public int ClearId { get; set; }

        public void WriteTo(CodedOutputStream output)
        {
            if (ClearId != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(ClearId);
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
            int num = 0;
            if (RpcId != 0)
            {
                num += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (Error != 0)
            {
                num += 2 + CodedOutputStream.ComputeInt32Size(Error);
            }
            if (Message.Length != 0)
            {
                num += 2 + CodedOutputStream.ComputeStringSize(Message);
            }
            if (ActorId != 0L)
            {
                num += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
            }
            if (ClearId != 0)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(ClearId);
            }
            return num;
        }

        /// <summary>
        /// An input with no tag 8 leaves ClearId at 0, which cannot be told apart from an explicit
        /// 0, since WriteTo never sends 0.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            this.ClearId = 0;
            this.RpcId = 0;
            this.Error = 0;
            this.Message = "";
            this.ActorId = 0L;
            uint num;
            while ((num = input.ReadTag()) != 0U)
            {
                switch (num)
                {
                    case 8U:
                        this.ClearId = input.ReadInt32();
                        break;
                    case 720U:
                        this.RpcId = input.ReadInt32();
                        break;
                    case 728U:
                        this.Error = input.ReadInt32();
                        break;
                    case 738U:
                        this.Message = input.ReadString();
                        break;
                    case 744U:
                        this.ActorId = input.ReadInt64();
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }

        public static MessageParser<Actor_PlaneClear> Parser { get; } = new MessageParser<Actor_PlaneClear>(() => { return (Actor_PlaneClear)MessagePool.Instance.Fetch(typeof(Actor_PlaneClear)); });

    }

    /// <summary>
    /// Carries a MapType integer at field 1 plus the shared header, with the same wire layout as
    /// Actor_PlaneClear.
    /// </summary>
    [ETModel.Message(17059)]
    public class Actor_StartMapRefresh : Google.Protobuf.IMessage, IActorMessage
    {
        private string message_ = "";

        public int RpcId { get; set; }
        public int Error { get; set; }
        public string Message
        {
            get { return message_; }
            set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }
        public long ActorId { get; set; }
        public int MapType { get; set; }

        /// <summary>
        /// MapType 0 is omitted like every other default, so a receiver sees 0 both when it was
        /// sent as 0 and when it was never set.
        /// </summary>
        public void WriteTo(CodedOutputStream output)
        {
            if (this.MapType != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(this.MapType);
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
            int num = 0;
            if (RpcId != 0)
            {
                num += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (Error != 0)
            {
                num += 2 + CodedOutputStream.ComputeInt32Size(Error);
            }
            if (Message.Length != 0)
            {
                num += 2 + CodedOutputStream.ComputeStringSize(Message);
            }
            if (ActorId != 0L)
            {
                num += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
            }
            if (this.MapType != 0)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(this.MapType);
            }
            return num;
        }

        /// <summary>
        /// Resets MapType and the header before reading, so only values present in this input
        /// survive.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            this.MapType = 0;
            this.RpcId = 0;
            this.Error = 0;
            this.Message = "";
            this.ActorId = 0L;
            uint num;
            while ((num = input.ReadTag()) != 0U)
            {
                switch (num)
                {
                    case 8U:
                        this.MapType = input.ReadInt32();
                        break;
                    case 720U:
                        this.RpcId = input.ReadInt32();
                        break;
                    case 728U:
                        this.Error = input.ReadInt32();
                        break;
                    case 738U:
                        this.Message = input.ReadString();
                        break;
                    case 744U:
                        this.ActorId = input.ReadInt64();
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }

        /// <summary>
        /// Parses into a pooled instance, relying on the resets in MergeFrom above.
        /// </summary>
        public static MessageParser<Actor_StartMapRefresh> Parser { get; } = new MessageParser<Actor_StartMapRefresh>(() => { return (Actor_StartMapRefresh)MessagePool.Instance.Fetch(typeof(Actor_StartMapRefresh)); });
    }
}
