/*
 * Defines hand-written protobuf messages that go over the wire as request and response pairs:
 * classes prefixed C2L carry a UserId, classes prefixed L2C carry an Error code and a Message
 * string, and ServiceInfo and MarketInfo are list items inside two of the responses. Each class
 * encodes itself in WriteTo, reports its encoded length in CalculateSize, and decodes in
 * MergeFrom, using tag bytes computed ahead of time. All the classes share one field layout: RpcId
 * is field 90, UserId or Error is field 91, Message is field 92, and payload fields use field
 * numbers from 1. Instances are built by each class's static Parser through
 * MessagePool.Instance.Fetch, so MergeFrom resets every field before reading, and the list-bearing
 * responses pass their old list items to MessagePool.Instance.Recycle. CalculateSize must agree
 * byte for byte with what WriteTo emits.
 */
using ETModel;
using Google.Protobuf.Collections;
using Google.Protobuf;
using System;

namespace ETHotfix
{
    /// <summary>
    /// Response with only the shared RpcId, Error and Message fields and no payload of its own. The
    /// numbers in the Message attributes run from 22022 to 22032 in this file, one for each class.
    /// </summary>
    [Message(22022)]
    public class L2C_GetGreenGift : Google.Protobuf.IMessage, IResponse
    {
        /// <summary>
        /// RpcId is written as field 90 in varint form. A value of 0 is never written, and
        /// MergeFrom resets it to 0, so an absent RpcId and a zero RpcId look the same to the
        /// receiver.
        /// </summary>
        public int RpcId { get; set; }
        /// <summary>
        /// Error is field 91 in varint form. Like RpcId, 0 is omitted on write and is the value
        /// after a MergeFrom that finds no field 91.
        /// </summary>
        public int Error { get; set; }
        public static Google.Protobuf.MessageParser<L2C_GetGreenGift> Parser { get { return _parser; } }

        /// <summary>
        /// Starts as "" rather than null, so the Message.Length checks in WriteTo and CalculateSize
        /// can rely on a non-null string.
        /// </summary>
        private string message_ = "";
        public string Message
        {
            get { return message_; }
            // ProtoPreconditions.CheckNotNull throws ArgumentNullException when given null, which
            // keeps message_ non-null after construction.
            set { message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        /// <summary>
        /// The factory takes an instance from MessagePool.Instance.Fetch instead of calling new, so
        /// a parsed object may be one used before. That is why MergeFrom clears every field before
        /// it reads any.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<L2C_GetGreenGift> _parser = new Google.Protobuf.MessageParser<L2C_GetGreenGift>(() => { return (L2C_GetGreenGift)MessagePool.Instance.Fetch(typeof(L2C_GetGreenGift)); });

        /// <summary>
        /// Writes only fields that differ from their defaults, in ascending field-number order.
        /// Each key is emitted as its ready-made varint bytes, so no tag is computed at run time.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (RpcId != 0)
            {
                // The bytes 208,5 are the varint form of tag 720, which is (90 << 3) | 0: field
                // 90, wire type varint. Traced: 720 & 127 = 80, plus the continuation bit 128
                // gives 208, and 720 >> 7 = 5.
                output.WriteRawTag(208, 5);
                output.WriteInt32(RpcId);
            }
            if (Error != 0)
            {
                // The bytes 216,5 encode tag 728, which is (91 << 3) | 0: field 91 as a varint.
                // 728 & 127 = 88, plus 128 gives 216, and 728 >> 7 = 5.
                output.WriteRawTag(216, 5);
                output.WriteInt32(Error);
            }
            // An empty string is the default, so it is skipped, just as a zero number is.
            if (Message.Length != 0)
            {
                // The bytes 226,5 encode tag 738, which is (92 << 3) | 2: field 92,
                // length-delimited. WriteString then writes the UTF-8 byte count followed by the
                // bytes.
                output.WriteRawTag(226, 5);
                output.WriteString(Message);
            }
        }
        /// <summary>
        /// Adds key length plus value length for each field, under the same conditions WriteTo
        /// uses. Each key here takes two bytes because its tag is at least 128.
        /// </summary>
        public int CalculateSize()
        {
            var num = 0;
            if (RpcId != 0)
            {
                // ComputeInt32Size returns the varint length of the value. An RpcId of 300 needs 2
                // bytes, so it costs 4. A negative int32 is sign-extended to 64 bits and takes 10
                // bytes, so it costs 12.
                num += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (Error != 0)
            {
                num += 2 + CodedOutputStream.ComputeInt32Size(Error);
            }
            if (Message.Length != 0)
            {
                // ComputeStringSize counts the length prefix plus the UTF-8 bytes. For "ok" that
                // is 1 + 2 = 3, so the field costs 5 with its two-byte key.
                num += 2 + CodedOutputStream.ComputeStringSize(Message);
            }
            return num;
        }
        /// <summary>
        /// Replaces the contents instead of merging them: all fields go back to their defaults
        /// first, then tags are read until the input runs out. If a field appears twice, the later
        /// value wins.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            RpcId = 0;
            Error = 0;
            Message = "";
            uint num;
            // ReadTag returns 0 at the end of the input, which ends the loop. A message with no
            // bytes therefore leaves every field at its default.
            while ((num = input.ReadTag()) != 0)
            {
                switch (num)
                {
                    // The case labels are whole tags that include the wire type. Field 90 sent
                    // with any other wire type matches no case and is skipped.
                    case 720:
                        {
                            RpcId = input.ReadInt32();
                            continue;
                        }
                    case 728:
                        {
                            Error = input.ReadInt32();
                            continue;
                        }
                    case 738:
                        {
                            Message = input.ReadString();
                            continue;
                        }
                }
                // Reached only when no case matches, because every case ends with continue.
                // SkipLastField consumes the value of the unknown tag so that reading resumes at
                // the next key.
                input.SkipLastField();
            }
        }
    }

    /// <summary>
    /// Request with only RpcId and UserId. UserId uses field 91, the same tag 728 that responses
    /// use for Error, but it is read and written as int64.
    /// </summary>
    [Message(22023)]
    public class C2L_GetService : Google.Protobuf.IMessage, IUserRequest
    {
        public int RpcId { get; set; }
        public long UserId { get; set; }
        public static Google.Protobuf.MessageParser<C2L_GetService> Parser { get { return _parser; } }
        private static readonly Google.Protobuf.MessageParser<C2L_GetService> _parser = new Google.Protobuf.MessageParser<C2L_GetService>(() => { return (C2L_GetService)MessagePool.Instance.Fetch(typeof(C2L_GetService)); });

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (RpcId != 0)
            {
                output.WriteRawTag(208, 5);
                output.WriteInt32(RpcId);
            }
            // A UserId of 0 is never written, and after MergeFrom it reads back as 0.
            if (UserId != 0L)
            {
                output.WriteRawTag(216, 5);
                output.WriteInt64(UserId);
            }
        }
        public int CalculateSize()
        {
            var num = 0;
            if (RpcId != 0)
            {
                num += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (UserId != 0L)
            {
                // ComputeInt64Size gives the varint length. A UserId of 100000 needs 3 bytes, so
                // the field costs 5.
                num += 2 + CodedOutputStream.ComputeInt64Size(UserId);
            }
            return num;
        }
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // Clears values that a pooled instance might still hold before any field is read.
            RpcId = 0;
            UserId = 0L;
            uint num;
            while ((num = input.ReadTag()) != 0)
            {
                switch (num)
                {
                    case 720:
                        {
                            RpcId = input.ReadInt32();
                            continue;
                        }
                    case 728:
                        {
                            UserId = input.ReadInt64();
                            continue;
                        }
                }
                input.SkipLastField();
            }
        }
    }

    /// <summary>
    /// Response with the shared fields plus a repeated list of ServiceInfo items as field 1.
    /// </summary>
    [Message(22024)]
    public class L2C_GetService : Google.Protobuf.IMessage, IResponse
    {
        public int RpcId { get; set; }
        public int Error { get; set; }
        public static Google.Protobuf.MessageParser<L2C_GetService> Parser { get { return _parser; } }
        private string message_ = "";
        public string Message
        {
            get { return message_; }
            set { message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
        }
        private static readonly Google.Protobuf.MessageParser<L2C_GetService> _parser = new Google.Protobuf.MessageParser<L2C_GetService>(() => { return (L2C_GetService)MessagePool.Instance.Fetch(typeof(L2C_GetService)); });
        /// <summary>
        /// Tag 10 is (1 &lt;&lt; 3) | 2, so each list item is written as its own length-delimited
        /// field 1 entry. Items are decoded with ServiceInfo.Parser, which also takes instances
        /// from MessagePool.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<ServiceInfo> _repeated_serviceInfos_codec = Google.Protobuf.FieldCodec.ForMessage(10, ServiceInfo.Parser);
        /// <summary>
        /// Starts as an empty list. The setter swaps in a whole new list object, and WriteTo,
        /// CalculateSize and MergeFrom all work on whichever list is held at the time.
        /// </summary>
        private Google.Protobuf.Collections.RepeatedField<ServiceInfo> serviceInfos_ = new Google.Protobuf.Collections.RepeatedField<ServiceInfo>();
        public Google.Protobuf.Collections.RepeatedField<ServiceInfo> ServiceInfos
        {
            get { return serviceInfos_; }
            set { serviceInfos_ = value; }
        }
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // The list is written first because field 1 comes before fields 90 to 92. An empty
            // list writes nothing.
            this.serviceInfos_.WriteTo(output, _repeated_serviceInfos_codec);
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
            var num = 0;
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
            // For each item this adds a one-byte key, the varint length prefix and the item's own
            // size. One ServiceInfo whose CalculateSize is 7 adds 1 + 1 + 7 = 9.
            num += serviceInfos_.CalculateSize(_repeated_serviceInfos_codec);
            return num;
        }
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // Each old item is handed to MessagePool.Instance.Recycle before the list is cleared.
            // Any reference kept to an item from before a MergeFrom therefore points to an object
            // that has already been given to Recycle.
            for (int i = 0; i < this.serviceInfos_.Count; i++)
            {
                MessagePool.Instance.Recycle(this.serviceInfos_[i]);
            }
            this.serviceInfos_.Clear();
            RpcId = 0;
            Error = 0;
            Message = "";
            uint num;
            while ((num = input.ReadTag()) != 0)
            {
                switch (num)
                {
                    case 10:
                        {
                            // AddEntriesFrom appends, so repeated field 1 entries gather in input
                            // order. Because the list was cleared above, it ends up holding
                            // exactly the entries found in this input.
                            this.serviceInfos_.AddEntriesFrom(input, _repeated_serviceInfos_codec);
                            continue;
                        }
                    case 720:
                        {
                            RpcId = input.ReadInt32();
                            continue;
                        }
                    case 728:
                        {
                            Error = input.ReadInt32();
                            continue;
                        }
                    case 738:
                        {
                            Message = input.ReadString();
                            continue;
                        }
                }
                input.SkipLastField();
            }
        }
    }

    /// <summary>
    /// List item inside L2C_GetService with two strings: Type as field 1 and Number as field 2,
    /// both length-delimited. It has no RpcId or Error.
    /// </summary>
    [Message(22025)]
    public class ServiceInfo : Google.Protobuf.IMessage
    {
        private string type_ = "";
        public string Type
        {
            get { return type_; }
            // As with Message, a null value throws, so Type and Number are never null.
            set { type_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
        }
        private string number_ = "";
        public string Number
        {
            get { return number_; }
            set { number_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
        }
        public static Google.Protobuf.MessageParser<ServiceInfo> Parser { get { return _parser; } }
        private static readonly Google.Protobuf.MessageParser<ServiceInfo> _parser = new Google.Protobuf.MessageParser<ServiceInfo>(() => { return (ServiceInfo)MessagePool.Instance.Fetch(typeof(ServiceInfo)); });

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (Type.Length != 0)
            {
                // Tag 10 is (1 << 3) | 2 and fits in one byte, which is why CalculateSize adds 1
                // for the key here rather than 2.
                output.WriteRawTag(10);
                output.WriteString(Type);
            }
            if (Number.Length != 0)
            {
                // Tag 18 is (2 << 3) | 2: field 2, length-delimited.
                output.WriteRawTag(18);
                output.WriteString(Number);
            }
        }
        public int CalculateSize()
        {
            var num = 0;
            if (Type.Length != 0)
            {
                // A Type of "abc" costs 1 for the key plus 1 + 3 for the length and bytes, 5 in
                // all.
                num += 1 + CodedOutputStream.ComputeStringSize(Type);
            }
            if (Number.Length != 0)
            {
                num += 1 + CodedOutputStream.ComputeStringSize(Number);
            }
            return num;
        }
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // Resets both strings, so a string missing from the input comes back as "".
            Type = "";
            Number = "";
            uint num;
            while ((num = input.ReadTag()) != 0)
            {
                switch (num)
                {
                    case 10:
                        {
                            Type = input.ReadString();
                            continue;
                        }
                    case 18:
                        {
                            Number = input.ReadString();
                            continue;
                        }
                }
                input.SkipLastField();
            }
        }
    }

    /// <summary>
    /// Request that has the same layout as C2L_GetService, RpcId plus an int64 UserId, under its
    /// own message number.
    /// </summary>
    [Message(22026)]
    public class C2L_GetAgencyStatu : Google.Protobuf.IMessage, IUserRequest
    {
        public int RpcId { get; set; }
        public long UserId { get; set; }
        public static Google.Protobuf.MessageParser<C2L_GetAgencyStatu> Parser { get { return _parser; } }
        private static readonly Google.Protobuf.MessageParser<C2L_GetAgencyStatu> _parser = new Google.Protobuf.MessageParser<C2L_GetAgencyStatu>(() => { return (C2L_GetAgencyStatu)MessagePool.Instance.Fetch(typeof(C2L_GetAgencyStatu)); });

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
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
            var num = 0;
            if (RpcId != 0)
            {
                num += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (UserId != 0L)
            {
                num += 2 + CodedOutputStream.ComputeInt64Size(UserId);
            }
            return num;
        }
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            RpcId = 0;
            UserId = 0L;
            uint num;
            while ((num = input.ReadTag()) != 0)
            {
                switch (num)
                {
                    case 720:
                        {
                            RpcId = input.ReadInt32();
                            continue;
                        }
                    case 728:
                        {
                            UserId = input.ReadInt64();
                            continue;
                        }
                }
                input.SkipLastField();
            }
        }
    }

    /// <summary>
    /// Response that adds a bool, IsAgency, as field 1 next to the shared RpcId, Error and Message.
    /// </summary>
    [Message(22027)]
    public class L2C_GetAgencyStatu : Google.Protobuf.IMessage, IResponse
    {
        public int RpcId { get; set; }
        public int Error { get; set; }
        public static Google.Protobuf.MessageParser<L2C_GetAgencyStatu> Parser { get { return _parser; } }
        private string message_ = "";
        public string Message
        {
            get { return message_; }
            set { message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
        }
        private static readonly Google.Protobuf.MessageParser<L2C_GetAgencyStatu> _parser = new Google.Protobuf.MessageParser<L2C_GetAgencyStatu>(() => { return (L2C_GetAgencyStatu)MessagePool.Instance.Fetch(typeof(L2C_GetAgencyStatu)); });
        /// <summary>
        /// Field 1 in varint form. false is the default and is never written, so after MergeFrom a
        /// missing field reads as false.
        /// </summary>
        public bool IsAgency { get; set; }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (IsAgency != false)
            {
                // Tag 8 is (1 << 3) | 0: field 1 as a varint. WriteBool then writes one byte.
                output.WriteRawTag(8);
                output.WriteBool(IsAgency);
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
            var num = 0;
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
            if (IsAgency != false)
            {
                // A bool always costs 2 bytes, one for the key 8 and one for the value byte, and
                // it is only counted when it is true.
                num += 2;
            }
            return num;
        }
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // Resets the flag so that a pooled instance that last held true reads as false when
            // field 1 is absent.
            IsAgency = false;
            RpcId = 0;
            Error = 0;
            Message = "";
            uint num;
            while ((num = input.ReadTag()) != 0)
            {
                switch (num)
                {
                    case 8:
                        {
                            IsAgency = input.ReadBool();
                            continue;
                        }
                    case 720:
                        {
                            RpcId = input.ReadInt32();
                            continue;
                        }
                    case 728:
                        {
                            Error = input.ReadInt32();
                            continue;
                        }
                    case 738:
                        {
                            Message = input.ReadString();
                            continue;
                        }
                }
                input.SkipLastField();
            }
        }
    }

    /// <summary>
    /// Request with two payload fields, MaiJiaUser as int64 field 1 and JewelNum as int32 field 2,
    /// plus the shared RpcId and UserId.
    /// </summary>
    [Message(22028)]
    public class C2L_SaleJewel : Google.Protobuf.IMessage, IUserRequest
    {
        public int RpcId { get; set; }
        public long UserId { get; set; }
        public static Google.Protobuf.MessageParser<C2L_SaleJewel> Parser { get { return _parser; } }
        public long MaiJiaUser { get; set; }

        public int JewelNum { get; set; }
        private static readonly Google.Protobuf.MessageParser<C2L_SaleJewel> _parser = new Google.Protobuf.MessageParser<C2L_SaleJewel>(() => { return (C2L_SaleJewel)MessagePool.Instance.Fetch(typeof(C2L_SaleJewel)); });
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (MaiJiaUser != 0L)
            {
                // Tag 8 is field 1 as a varint, holding the int64 MaiJiaUser.
                output.WriteRawTag(8);
                output.WriteInt64(MaiJiaUser);
            }
            if (JewelNum != 0)
            {
                // Tag 16 is (2 << 3) | 0: field 2 as a varint.
                output.WriteRawTag(16);
                output.WriteInt32(JewelNum);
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
        }
        public int CalculateSize()
        {
            var num = 0;
            if (RpcId != 0)
            {
                num += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (UserId != 0L)
            {
                num += 2 + CodedOutputStream.ComputeInt64Size(UserId);
            }
            if (MaiJiaUser != 0L)
            {
                // Payload keys take one byte. A MaiJiaUser of 5 costs 1 + 1 = 2. A JewelNum of -1
                // costs 1 + 10 = 11, because negative int32 values are sign-extended.
                num += 1 + CodedOutputStream.ComputeInt64Size(MaiJiaUser);
            }
            if (JewelNum != 0)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(JewelNum);
            }
            return num;
        }
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // All four fields are reset before reading, in the same order they are written.
            MaiJiaUser = 0L;
            JewelNum = 0;
            RpcId = 0;
            UserId = 0L;
            uint num;
            while ((num = input.ReadTag()) != 0)
            {
                switch (num)
                {
                    case 8:
                        {
                            MaiJiaUser = input.ReadInt64();
                            continue;
                        }
                    case 16:
                        {
                            JewelNum = input.ReadInt32();
                            continue;
                        }
                    case 720:
                        {
                            RpcId = input.ReadInt32();
                            continue;
                        }
                    case 728:
                        {
                            UserId = input.ReadInt64();
                            continue;
                        }
                }
                input.SkipLastField();
            }
        }
    }

    /// <summary>
    /// Response with only the shared RpcId, Error and Message fields.
    /// </summary>
    [Message(22029)]
    public class L2C_SaleJewel : Google.Protobuf.IMessage, IResponse
    {
        public int RpcId { get; set; }
        public int Error { get; set; }
        public static Google.Protobuf.MessageParser<L2C_SaleJewel> Parser { get { return _parser; } }
        private string message_ = "";
        public string Message
        {
            get { return message_; }
            set { message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
        }
        private static readonly Google.Protobuf.MessageParser<L2C_SaleJewel> _parser = new Google.Protobuf.MessageParser<L2C_SaleJewel>(() => { return (L2C_SaleJewel)MessagePool.Instance.Fetch(typeof(L2C_SaleJewel)); });

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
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
        public int CalculateSize()
        {
            var num = 0;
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
            return num;
        }
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            RpcId = 0;
            Error = 0;
            Message = "";
            uint num;
            while ((num = input.ReadTag()) != 0)
            {
                switch (num)
                {
                    case 720:
                        {
                            RpcId = input.ReadInt32();
                            continue;
                        }
                    case 728:
                        {
                            Error = input.ReadInt32();
                            continue;
                        }
                    case 738:
                        {
                            Message = input.ReadString();
                            continue;
                        }
                }
                input.SkipLastField();
            }
        }
    }

    /// <summary>
    /// Request with only RpcId and UserId, laid out the same way as the other C2L requests.
    /// </summary>
    [Message(22030)]
    public class C2L_GetMarketRecord : Google.Protobuf.IMessage, IUserRequest
    {
        public int RpcId { get; set; }
        public long UserId { get; set; }
        public static Google.Protobuf.MessageParser<C2L_GetMarketRecord> Parser { get { return _parser; } }
        private static readonly Google.Protobuf.MessageParser<C2L_GetMarketRecord> _parser = new Google.Protobuf.MessageParser<C2L_GetMarketRecord>(() => { return (C2L_GetMarketRecord)MessagePool.Instance.Fetch(typeof(C2L_GetMarketRecord)); });

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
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
            var num = 0;
            if (RpcId != 0)
            {
                num += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (UserId != 0L)
            {
                num += 2 + CodedOutputStream.ComputeInt64Size(UserId);
            }
            return num;
        }
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            RpcId = 0;
            UserId = 0L;
            uint num;
            while ((num = input.ReadTag()) != 0)
            {
                switch (num)
                {
                    case 720:
                        {
                            RpcId = input.ReadInt32();
                            continue;
                        }
                    case 728:
                        {
                            UserId = input.ReadInt64();
                            continue;
                        }
                }
                input.SkipLastField();
            }
        }
    }

    /// <summary>
    /// Response with the shared fields plus a repeated list of MarketInfo items as field 1. Its
    /// write, size and read steps follow the same pattern as L2C_GetService.
    /// </summary>
    [Message(22031)]
    public class L2C_GetMarketRecord : Google.Protobuf.IMessage, IResponse
    {
        public int RpcId { get; set; }
        public int Error { get; set; }

        public static Google.Protobuf.MessageParser<L2C_GetMarketRecord> Parser { get { return _parser; } }

        private string message_ = "";
        public string Message
        {
            get { return message_; }
            set { message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
        }
        /// <summary>
        /// Tag 10 again marks field 1 as length-delimited. Each item is decoded with
        /// MarketInfo.Parser, so items also come from MessagePool.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<MarketInfo> _repeated_marketInfos_codec
            = Google.Protobuf.FieldCodec.ForMessage(10, MarketInfo.Parser);
        /// <summary>
        /// Starts empty. The setter replaces the list object that every method then uses.
        /// </summary>
        private Google.Protobuf.Collections.RepeatedField<MarketInfo> marketInfos_ = new Google.Protobuf.Collections.RepeatedField<MarketInfo>();
        public Google.Protobuf.Collections.RepeatedField<MarketInfo> MarketInfos
        {
            get { return marketInfos_; }
            set { marketInfos_ = value; }
        }
        private static readonly Google.Protobuf.MessageParser<L2C_GetMarketRecord> _parser = new Google.Protobuf.MessageParser<L2C_GetMarketRecord>(() => { return (L2C_GetMarketRecord)MessagePool.Instance.Fetch(typeof(L2C_GetMarketRecord)); });

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // Written before fields 90 to 92 so that output stays in ascending field-number order.
            // An empty list writes no bytes.
            this.marketInfos_.WriteTo(output, _repeated_marketInfos_codec);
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
            var num = 0;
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
            // Two MarketInfo items of sizes 12 and 140 add (1 + 1 + 12) + (1 + 2 + 140) = 157. The
            // length prefix of 140 needs two varint bytes.
            num += marketInfos_.CalculateSize(_repeated_marketInfos_codec);
            return num;
        }
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // Old items go to MessagePool.Instance.Recycle before Clear, the same way as in
            // L2C_GetService, so items from before a MergeFrom should not be kept.
            for (int i = 0; i < this.marketInfos_.Count; i++)
            {
                MessagePool.Instance.Recycle(this.marketInfos_[i]);
            }
            this.marketInfos_.Clear();
            RpcId = 0;
            Error = 0;
            Message = "";
            uint num;
            while ((num = input.ReadTag()) != 0)
            {
                switch (num)
                {
                    case 10:
                        {
                            // Appends each field 1 entry in input order, so after the clear above
                            // the list holds exactly the items that were received.
                            this.marketInfos_.AddEntriesFrom(input, _repeated_marketInfos_codec);
                            continue;
                        }
                    case 720:
                        {
                            RpcId = input.ReadInt32();
                            continue;
                        }
                    case 728:
                        {
                            Error = input.ReadInt32();
                            continue;
                        }
                    case 738:
                        {
                            Message = input.ReadString();
                            continue;
                        }
                }
                input.SkipLastField();
            }
        }
    }

    /// <summary>
    /// List item inside L2C_GetMarketRecord with Time (int64, field 1), MaiJiaUserId (int64, field
    /// 2), MaiJiaName (string, field 3) and JewelNum (int32, field 4). Every key fits in one byte.
    /// </summary>
    [Message(22032)]
    public class MarketInfo : Google.Protobuf.IMessage
    {
        public long Time { get; set; }
        public long MaiJiaUserId { get; set; }
        private string maiJiaName_ = "";
        /// <summary>
        /// Backed by a field that starts as "", and the setter throws on null, so the Length check
        /// in WriteTo is always safe to call.
        /// </summary>
        public string MaiJiaName
        {
            get { return maiJiaName_; }
            set { maiJiaName_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
        }
        public int JewelNum { get; set; }

        public static Google.Protobuf.MessageParser<MarketInfo> Parser { get { return _parser; } }
        private static readonly Google.Protobuf.MessageParser<MarketInfo> _parser = new Google.Protobuf.MessageParser<MarketInfo>(() => { return (MarketInfo)MessagePool.Instance.Fetch(typeof(MarketInfo)); });

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (Time != 0L)
            {
                // Tag 8 is field 1 as a varint.
                output.WriteRawTag(8);
                output.WriteInt64(Time);
            }
            if (MaiJiaUserId != 0L)
            {
                // Tag 16 is field 2 as a varint.
                output.WriteRawTag(16);
                output.WriteInt64(MaiJiaUserId);
            }
            if (MaiJiaName.Length != 0)
            {
                // Tag 26 is (3 << 3) | 2: field 3, length-delimited.
                output.WriteRawTag(26);
                output.WriteString(MaiJiaName);
            }
            if (JewelNum != 0)
            {
                // Tag 32 is (4 << 3) | 0: field 4 as a varint.
                output.WriteRawTag(32);
                output.WriteInt32(JewelNum);
            }
        }
        public int CalculateSize()
        {
            var num = 0;
            if (Time != 0L)
            {
                // A Time of 1000 needs 2 varint bytes, so it costs 1 + 2 = 3.
                num += 1 + CodedOutputStream.ComputeInt64Size(Time);
            }
            if (MaiJiaUserId != 0L)
            {
                num += 1 + CodedOutputStream.ComputeInt64Size(MaiJiaUserId);
            }
            if (MaiJiaName.Length != 0)
            {
                num += 1 + CodedOutputStream.ComputeStringSize(MaiJiaName);
            }
            if (JewelNum != 0)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(JewelNum);
            }
            return num;
        }
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // Resets all four fields so that anything absent from the input reads as 0 or "".
            Time = 0L;
            MaiJiaUserId = 0L;
            MaiJiaName = "";
            JewelNum = 0;
            uint num;
            while ((num = input.ReadTag()) != 0)
            {
                switch (num)
                {
                    case 8:
                        {
                            Time = input.ReadInt64();
                            continue;
                        }
                    case 16:
                        {
                            MaiJiaUserId = input.ReadInt64();
                            continue;
                        }
                    case 26:
                        {
                            MaiJiaName = input.ReadString();
                            continue;
                        }
                    case 32:
                        {
                            JewelNum = input.ReadInt32();
                            continue;
                        }
                }
                // Skips any tag other than 8, 16, 26 and 32, including these field numbers when
                // they arrive with a different wire type.
                input.SkipLastField();
            }
        }
    }


}
