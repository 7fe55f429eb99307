/*
 * Defines two protobuf-style messages that serialize themselves by hand: a player profile with
 * seventeen fields, and a request that carries a single player id. In each type, WriteTo and
 * CalculateSize must agree byte for byte. MergeFrom first resets every field to its default and
 * then reads tagged fields until the input ends. Fields equal to zero, false or an empty string
 * are never written, so the reset before reading is what brings them back as defaults. Parsers
 * obtain instances through MessagePool, and whatever values an instance held before are cleared by
 * that reset.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ETHotfix {

    /// <summary>用户
    /// </summary>
  [global::ETModel.MessageAttribute((ushort)18001)]
  public class User : pb::IMessage {
    /// <summary>
    /// The parser's factory fetches an instance from MessagePool instead of calling the
    /// constructor, and MergeFrom's opening reset clears any values that instance still held.
    /// </summary>
    private static readonly pb::MessageParser<User> _parser = new pb::MessageParser<User>(() => { return (User)MessagePool.Instance.Fetch(typeof(User));})  ;

    public static pb::MessageParser<User> Parser { get { return _parser; } }
   
    /// <summary>
    /// String fields start as empty strings, and their setters reject null through CheckNotNull,
    /// which throws ArgumentNullException. WriteTo and CalculateSize can therefore read Length
    /// without a null check.
    /// </summary>
    private string nickName_ = "";
    /// <summary>昵称
    /// </summary>
    public string NickName {
      get { return nickName_; }
      set {
        nickName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    private long userId_;
    /// <summary> 用户ID
    /// </summary>
    public long UserId {
      get { return userId_; }
      set {
        userId_ = value;
      }
    }
    private long gold_;
    /// <summary>金币
    /// </summary>
    public long Gold {
      get { return gold_; }
      set {
        gold_ = value;
      }
    }
    private long redDiamond_;
    /// <summary>红钻
    /// </summary>
    public long RedDiamond {
      get { return redDiamond_; }
      set {
        redDiamond_ = value;
      }
    }
    
    private string icon_ = "";
    /// <summary>头像
    /// </summary>
    public string Icon {
      get { return icon_; }
      set {
        icon_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    private int sex_;
    /// <summary>性别
    /// </summary>
    public int Sex {
        get { return sex_; }
      set {
        sex_ = value;
      }
    }
    private string ip_ = "";
        
    /// <summary>ip地址
    /// </summary>
    public string Ip {
        get { return ip_; }
      set {
        ip_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string location_ = "";
    /// <summary>地址
    /// </summary>
      public string Location {
      get { return location_; }
      set {
        location_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    private bool isOnLine_;
    /// <summary>是否在线
    /// </summary>
    public bool IsOnLine {
      get { return isOnLine_; }
      set {
        isOnLine_ = value;
      }
    }
    private int vIP_;
    /// <summary>VIP等级
    /// </summary>
    public int VIP {
      get { return vIP_; }
      set {
        vIP_ = value;
      }
    }
    private int level_;
    /// <summary>等级
    /// </summary>
    public int Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }
    private long phone_;
    /// <summary>绑定手机
    /// </summary>
    public long Phone {
      get { return phone_; }
      set {
        phone_ = value;
      }
    }
    private string email_ = "";
    /// <summary>绑定邮箱
    /// </summary>
    public string Email {
      get { return email_; }
      set {
        email_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    private bool isTodayUser_;
    /// <summary>是否今日注册
    /// </summary>
    public bool IsTodayUser {
      get { return isTodayUser_; }
      set {
        isTodayUser_ = value;
      }
    }
    private bool isRealName_;
    /// <summary>是否实名认证
    /// </summary>
    public bool IsRealName {
      get { return isRealName_; }
      set {
        isRealName_ = value;
      }
    }
    private bool isPhone_;
    /// <summary>是否手机验证
    /// </summary>
    public bool IsPhone {
      get { return isPhone_; }
      set {
        isPhone_ = value;
      }
    }
    private string serverTime_ = "";
    /// <summary>服务器时间
    /// </summary>
    public string ServerTime {
      get { return serverTime_; }
      set {
        serverTime_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Writes fields in ascending field-number order, each as a tag followed by its value. Every
    /// tag is the field number shifted left three bits plus the wire type, so 10 is field 1 as
    /// length-delimited text and 16 is field 2 as a varint. A field is skipped when it equals its
    /// default, so an all-default message is zero bytes long.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (NickName.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(NickName);
      }
      if (UserId != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(UserId);
      }
      if (Gold != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(Gold);
      }
      if (RedDiamond != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(RedDiamond);
      }
      if (Icon.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(Icon);
      }
      // Sex, VIP and Level are int32 values. A negative value is sign-extended to 64 bits and
      // takes ten bytes on the wire.
      if (Sex != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(Sex);
      }
      if (Ip.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(Ip);
      }
      if (Location.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(Location);
      }
      if (IsOnLine != false) {
        output.WriteRawTag(72);
        output.WriteBool(IsOnLine);
      }
      if (VIP != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(VIP);
      }
      if (Level != 0) {
        output.WriteRawTag(88);
        output.WriteInt32(Level);
      }
      if (Phone != 0L) {
        output.WriteRawTag(96);
        output.WriteInt64(Phone);
      }
      if (Email.Length != 0) {
        output.WriteRawTag(106);
        output.WriteString(Email);
      }
      if (IsTodayUser != false) {
        output.WriteRawTag(112);
        output.WriteBool(IsTodayUser);
      }
      if (IsRealName != false) {
        output.WriteRawTag(120);
        output.WriteBool(IsRealName);
      }
      if (IsPhone != false) {
        // Field 16 no longer fits in a one-byte tag: (16 << 3) | 0 = 128, which as a varint
        // becomes the two bytes 128 and 1.
        output.WriteRawTag(128, 1);
        output.WriteBool(IsPhone);
      }
      if (ServerTime.Length != 0) {
        // In the same way, field 17 with wire type 2 gives (17 << 3) | 2 = 138, which is encoded
        // as the bytes 138 and 1.
        output.WriteRawTag(138, 1);
        output.WriteString(ServerTime);
      }
    }
    /// <summary>
    /// Returns the exact byte count WriteTo will produce, mirroring its conditions field by field.
    /// Any change to the fields or tags in one method must be made in the other, or a buffer sized
    /// from this result will not match what is written. Example: a NickName of "ab" alone gives 1
    /// tag byte + 1 length byte + 2 bytes = 4.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (NickName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(NickName);
      }
      if (UserId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(UserId);
      }
      if (Gold != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Gold);
      }
      if (RedDiamond != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RedDiamond);
      }
      if (Icon.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Icon);
      }
      if (Sex != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Sex);
      }
      if (Ip.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Ip);
      }
      if (Location.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Location);
      }
      if (IsOnLine != false) {
        // A bool always encodes as one byte, so a true flag costs its tag byte plus one.
        size += 1 + 1;
      }
      if (VIP != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(VIP);
      }
      if (Level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      }
      if (Phone != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Phone);
      }
      if (Email.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Email);
      }
      if (IsTodayUser != false) {
        size += 1 + 1;
      }
      if (IsRealName != false) {
        size += 1 + 1;
      }
      if (IsPhone != false) {
        // The 2 here counts the two-byte tag of field 16; field 17 below uses a two-byte tag as
        // well.
        size += 2 + 1;
      }
      if (ServerTime.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(ServerTime);
      }
      return size;
    }
    /// <summary>
    /// Rebuilds the object from the stream rather than merging into it. All fields are reset first,
    /// so any field absent from the input, including every default the writer skipped, ends up at
    /// its default.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      nickName_ = "";
      userId_ = 0L;
      gold_ = 0L;
      redDiamond_ = 0L;
      icon_ = "";
      sex_ = 0;
      ip_ = "";
      location_ = "";
      isOnLine_ = false;
      vIP_ = 0;
      level_ = 0;
      phone_ = 0L;
      email_ = "";
      isTodayUser_ = false;
      isRealName_ = false;
      isPhone_ = false;
      serverTime_ = "";
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. A tag that appears twice
      // in the stream simply overwrites the earlier value.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        // Unknown tags are skipped and their data is dropped, so fields this type does not know
        // are ignored instead of failing the read.
        default:
          input.SkipLastField();
          break;
        case 10: {
          NickName = input.ReadString();
          break;
        }
        case 16: {
          UserId = input.ReadInt64();
          break;
        }
        case 24: {
          Gold = input.ReadInt64();
          break;
        }
        case 32: {
          RedDiamond = input.ReadInt64();
          break;
        }
        case 42: {
          Icon = input.ReadString();
          break;
        }
        case 48: {
          Sex = input.ReadInt32();
          break;
        }
        case 58: {
          Ip = input.ReadString();
          break;
        }
        case 66: {
          Location = input.ReadString();
          break;
        }
        case 72: {
          IsOnLine = input.ReadBool();
          break;
        }
        case 80: {
          VIP = input.ReadInt32();
          break;
        }
        case 88: {
          Level = input.ReadInt32();
          break;
        }
        case 96: {
          Phone = input.ReadInt64();
          break;
        }
        case 106: {
          Email = input.ReadString();
          break;
        }
        case 112: {
          IsTodayUser = input.ReadBool();
          break;
        }
        case 120: {
          IsRealName = input.ReadBool();
          break;
        }
        // ReadTag decodes the varint, so the two bytes 128, 1 written for IsPhone arrive here as
        // the single value 128. The same holds for 138 below.
        case 128: {
          IsPhone = input.ReadBool();
          break;
        }
        case 138: {
          ServerTime = input.ReadString();
          break;
        }
      }
      }
    }

  }
     /// <summary>玩家信息
        /// </summary>
        [global::ETModel.MessageAttribute((ushort)18007)]
        public class GamerInfo : pb::IMessage, IMessage {
            /// <summary>
            /// As with User, instances come from MessagePool, and MergeFrom resets UserID before
            /// reading.
            /// </summary>
            private static readonly pb::MessageParser<GamerInfo> _parser = new pb::MessageParser<GamerInfo>(() => { return (GamerInfo)MessagePool.Instance.Fetch(typeof(GamerInfo));
            });

            public static pb::MessageParser<GamerInfo> Parser { get { return _parser; } }

            private long userID_;
            /// <summary> 玩家ID
            /// </summary>
            
            public long UserID {
                get { return userID_; }
                set {
                    userID_ = value;
                }
            }

            
            /// <summary>
            /// Field 1 as a varint gives tag (1 &lt;&lt; 3) | 0 = 8. A UserID of 0 is not written
            /// at all, which leaves the message empty.
            /// </summary>
            public void WriteTo(pb::CodedOutputStream output) {
                if (UserID != 0L) {
                    output.WriteRawTag(8);
                    output.WriteInt64(UserID);
                }
            }
           
            /// <summary>
            /// Must stay in step with WriteTo. For a UserID of 5 the result is 1 tag byte + 1
            /// varint byte = 2.
            /// </summary>
            public int CalculateSize() {
                int size = 0;
                if (UserID != 0L) {
                    size += 1 + pb::CodedOutputStream.ComputeInt64Size(UserID);
                }
                return size;
            }
            
            /// <summary>
            /// Resets UserID to 0, so a message without field 1 reads as id 0, and then skips any
            /// tag other than 8.
            /// </summary>
            public void MergeFrom(pb::CodedInputStream input) {
                userID_ = 0L;
                uint tag;
                while ((tag = input.ReadTag()) != 0) {
                    switch (tag) {
                        default:
                            input.SkipLastField();
                            break;
                        case 8: {
                            UserID = input.ReadInt64();
                            break;
                        }
                    }
                }
            }

        }
}
