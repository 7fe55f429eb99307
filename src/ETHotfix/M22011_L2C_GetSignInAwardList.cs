/*
 * Defines protobuf wire messages exchanged as requests and responses. Request types carry RpcId
 * and UserId, sometimes with one extra field. Response types carry RpcId, Error and Message plus
 * an optional payload. Each class hand-writes three operations: WriteTo emits the non-default
 * fields in field-number order, CalculateSize returns the exact byte count of that output, and
 * MergeFrom resets every field and then reads tags until the input ends. Parsers take instances
 * from MessagePool, and MergeFrom returns old nested messages and list items to the pool before
 * reading. RpcId, UserId-or-Error and Message use field numbers 90, 91 and 92 in every class.
 */
using Google.Protobuf.Collections;
using Google.Protobuf;
namespace ETHotfix
{
	/// <summary>
	/// Response holding a repeated SignInAward list on field 1 and an optional UserSingInState on
	/// field 2, next to RpcId, Error and Message. The attribute gives it the number 22011, and the
	/// classes that follow take 22012 through 22021 in order.
	/// </summary>
	[ETModel.Message(22011)]
	public class L2C_GetSignInAwardList: Google.Protobuf.IMessage, IResponse {
	  /// <summary>
	  /// The parser is static and shared. Its factory fetches an instance from MessagePool instead
	  /// of constructing one, so an object being parsed into may have been used before, which is
	  /// why MergeFrom resets every field first.
	  /// </summary>
	  public static Google.Protobuf.MessageParser<L2C_GetSignInAwardList> Parser { get { return _parser; } }

	  private static readonly Google.Protobuf.MessageParser<L2C_GetSignInAwardList> _parser = new Google.Protobuf.MessageParser<L2C_GetSignInAwardList>(() => { return (L2C_GetSignInAwardList)MessagePool.Instance.Fetch(typeof(L2C_GetSignInAwardList)); });

	  /// <summary>
	  /// Field 90 is a varint. Zero is the default and is never written, so a zero RpcId and an
	  /// absent one decode to the same value.
	  /// </summary>
	  public int RpcId {
	    get { return rpcId_; }
	    set {
	      rpcId_ = value;
	    }
	  }
	  private int rpcId_;

	  /// <summary>
	  /// Field 91. A negative code is sign-extended to 64 bits on the wire, so it takes a 10-byte
	  /// varint and CalculateSize counts 2 + 10 = 12 bytes for it.
	  /// </summary>
	  public int Error {
	    get { return error_; }
	    set {
	      error_ = value;
	    }
	  }
	  private int error_;

	  /// <summary>
	  /// Field 92 holds length-delimited UTF-8. The setter throws ArgumentNullException on null,
	  /// which keeps message_ non-null so WriteTo and CalculateSize can read Length without a
	  /// check. An empty string is the default and is not written.
	  /// </summary>
	  public string Message {
	    get { return message_; }
	    set {
	      message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
	    }
	  }
	  private string message_ = "";

	  /// <summary>
	  /// Field 1. The setter stores the given collection itself in place of the one created below,
	  /// so the caller and the message then share that list.
	  /// </summary>
	  public Google.Protobuf.Collections.RepeatedField<global::ETHotfix.SignInAward> SignInAwardList {
	    get { return signInAwardList_; }
	    set {
	      signInAwardList_ = value;
	    }
	  }
	  /// <summary>
	  /// ForMessage(10, ...) fixes the element tag at 10, which is field 1 with wire type 2. Each
	  /// element is therefore written as its own tag, length and payload record, and is read back
	  /// with SignInAward.Parser.
	  /// </summary>
	  private static readonly Google.Protobuf.FieldCodec<global::ETHotfix.SignInAward> _repeated_signInAwardList_codec
	      = Google.Protobuf.FieldCodec.ForMessage(10, global::ETHotfix.SignInAward.Parser);
	  private Google.Protobuf.Collections.RepeatedField<global::ETHotfix.SignInAward> signInAwardList_ = new Google.Protobuf.Collections.RepeatedField<global::ETHotfix.SignInAward>();


	  /// <summary>
	  /// Field 2. Null means absent; WriteTo and CalculateSize both skip it.
	  /// </summary>
	  public global::ETHotfix.UserSingInState UserSinginInfo {
	    get { return userSinginInfo_; }
	    set {
	      userSinginInfo_ = value;
	    }
	  }
	  private global::ETHotfix.UserSingInState userSinginInfo_;

	  /// <summary>
	  /// Fields are written in ascending field number: list items first (nothing for an empty
	  /// list), then the nested state, then fields 90, 91 and 92. Each byte pair is a two-byte
	  /// varint tag: 720 = 80 + 5 × 128, and 80 with the high bit set is 208, giving 208,5.
	  /// Likewise 216,5 encodes 728 and 226,5 encodes 738.
	  /// </summary>
	  public void WriteTo(Google.Protobuf.CodedOutputStream output) {
	    signInAwardList_.WriteTo(output, _repeated_signInAwardList_codec);
	    if (userSinginInfo_ != null) {
	      // Tag 18 is field 2 with wire type 2. WriteMessage writes the nested message's length
	      // before its bytes.
	      output.WriteRawTag(18);
	      output.WriteMessage(UserSinginInfo);
	    }
	    if (RpcId != 0) {
	      output.WriteRawTag(208, 5);
	      output.WriteInt32(RpcId);
	    }
	    if (Error != 0) {
	      output.WriteRawTag(216, 5);
	      output.WriteInt32(Error);
	    }
	    if (Message.Length != 0) {
	      output.WriteRawTag(226, 5);
	      output.WriteString(Message);
	    }
	  }

	  /// <summary>
	  /// Every field is reset to its default before reading. A field missing from the input
	  /// therefore ends up at its default rather than keeping an earlier value, so a call replaces
	  /// the contents instead of combining them.
	  /// </summary>
	  public void MergeFrom(Google.Protobuf.CodedInputStream input) {
	    // List items, and then the nested state, are handed back to MessagePool while they are
	    // still reachable. Clear and the null assignment that follow drop this message's
	    // references to them.
	    for (int i = 0; i < signInAwardList_.Count; i++) {
	      MessagePool.Instance.Recycle(signInAwardList_[i]);
	    }
	    signInAwardList_.Clear();
	    if (userSinginInfo_ != null) {
	      MessagePool.Instance.Recycle(userSinginInfo_);
	    }
	    userSinginInfo_ = null;
	    rpcId_ = 0;
	    error_ = 0;
	    message_ = "";
	    uint tag;
	    // ReadTag returns 0 when the input is exhausted, which ends the loop. Any unlisted tag
	    // goes to SkipLastField and is discarded, including a known field number sent with a
	    // different wire type.
	    while ((tag = input.ReadTag()) != 0) {
	      switch(tag) {
	        default:
	          input.SkipLastField();
	          break;
	        case 10: {
	          // Each occurrence of tag 10 appends an element. Items interleaved with other fields
	          // in the input still accumulate in arrival order.
	          signInAwardList_.AddEntriesFrom(input, _repeated_signInAwardList_codec);
	          break;
	        }
	        case 18: {
	          // After the reset this is null at the first tag 18, so a fresh instance is built
	          // with new. A second tag 18 in the same input is read into that same instance rather
	          // than replacing it.
	          if (userSinginInfo_ == null) {
	            userSinginInfo_ = new global::ETHotfix.UserSingInState();
	          }
	          input.ReadMessage(userSinginInfo_);
	          break;
	        }
	        // Each tag is field number × 8 + wire type: 90 × 8 + 0 = 720, 91 × 8 + 0 = 728, and 92
	        // × 8 + 2 = 738 for the length-delimited string.
	        case 720: {
	          RpcId = input.ReadInt32();
	          break;
	        }
	        case 728: {
	          Error = input.ReadInt32();
	          break;
	        }
	        case 738: {
	          // Assigning through the Message property runs the setter's null check.
	          Message = input.ReadString();
	          break;
	        }
	      }
	    }
	  }

	  /// <summary>
	  /// Must count exactly the bytes WriteTo emits. The sum is taken in a different order from the
	  /// writes, but the total is the same. Fields 90–92 cost 2 tag bytes because their tags exceed
	  /// 127, and fields 1–2 cost 1. For example, RpcId 5 adds 2 + 1 = 3, and RpcId 300 adds 2 + 2
	  /// = 4.
	  /// </summary>
	  public int CalculateSize() {
	    int size = 0;
	    if (RpcId != 0) {
	      size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
	    }
	    if (Error != 0) {
	      size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
	    }
	    if (Message.Length != 0) {
	      size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
	    }
	    // Counts one tag byte, a length prefix and the payload for each element. An empty list
	    // adds 0.
	    size += signInAwardList_.CalculateSize(_repeated_signInAwardList_codec);
	    if (userSinginInfo_ != null) {
	      // ComputeMessageSize counts the nested payload plus its length varint. The 1 is the tag
	      // byte 18.
	      size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(UserSinginInfo);
	    }
	    return size;
	  }
	}

	/// <summary>
	/// Request carrying only RpcId and UserId. UserId sits on field 91, the slot responses use for
	/// Error, but is encoded as an int64 varint.
	/// </summary>
	[ETModel.Message(22012)]
	public class C2L_TodaySignIn: Google.Protobuf.IMessage, IUserRequest {
	  public static Google.Protobuf.MessageParser<C2L_TodaySignIn> Parser { get { return _parser; } }

	  private static readonly Google.Protobuf.MessageParser<C2L_TodaySignIn> _parser = new Google.Protobuf.MessageParser<C2L_TodaySignIn>(() => { return (C2L_TodaySignIn)MessagePool.Instance.Fetch(typeof(C2L_TodaySignIn)); });

	  public int RpcId {
	    get { return rpcId_; }
	    set {
	      rpcId_ = value;
	    }
	  }
	  private int rpcId_;

	  /// <summary>
	  /// A UserId of 0 is never written, so such a request carries no user field at all.
	  /// </summary>
	  public long UserId {
	    get { return userId_; }
	    set {
	      userId_ = value;
	    }
	  }
	  private long userId_;

	  /// <summary>
	  /// Uses the same tag bytes 208,5 and 216,5 as the responses, but the value after 216,5 is an
	  /// int64.
	  /// </summary>
	  public void WriteTo(Google.Protobuf.CodedOutputStream output) {
	    if (RpcId != 0) {
	      output.WriteRawTag(208, 5);
	      output.WriteInt32(RpcId);
	    }
	    if (UserId != 0L) {
	      output.WriteRawTag(216, 5);
	      output.WriteInt64(UserId);
	    }
	  }

	  /// <summary>
	  /// Both fields are reset before reading, so values from an earlier use of the instance do not
	  /// survive into this decode.
	  /// </summary>
	  public void MergeFrom(Google.Protobuf.CodedInputStream input) {
	    rpcId_ = 0;
	    userId_ = 0L;
	    uint tag;
	    while ((tag = input.ReadTag()) != 0) {
	      switch(tag) {
	        default:
	          input.SkipLastField();
	          break;
	        case 720: {
	          RpcId = input.ReadInt32();
	          break;
	        }
	        case 728: {
	          UserId = input.ReadInt64();
	          break;
	        }
	      }
	    }
	  }

	  /// <summary>
	  /// For example, RpcId 1 and UserId 1000 give (2 + 1) + (2 + 2) = 7 bytes, because 1000 needs
	  /// two 7-bit varint groups.
	  /// </summary>
	  public int CalculateSize() {
	    int size = 0;
	    if (RpcId != 0) {
	      size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
	    }
	    if (UserId != 0L) {
	      size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(UserId);
	    }
	    return size;
	  }
	}

	/// <summary>
	/// Response with only the shared RpcId, Error and Message fields. An all-default instance
	/// writes zero bytes, and CalculateSize returns 0 for it.
	/// </summary>
	[ETModel.Message(22013)]
	public class L2C_TodaySignIn: Google.Protobuf.IMessage, IResponse {
	  public static Google.Protobuf.MessageParser<L2C_TodaySignIn> Parser { get { return _parser; } }

	  private static readonly Google.Protobuf.MessageParser<L2C_TodaySignIn> _parser = new Google.Protobuf.MessageParser<L2C_TodaySignIn>(() => { return (L2C_TodaySignIn)MessagePool.Instance.Fetch(typeof(L2C_TodaySignIn)); });

	  public int RpcId {
	    get { return rpcId_; }
	    set {
	      rpcId_ = value;
	    }
	  }
	  private int rpcId_;

	  public int Error {
	    get { return error_; }
	    set {
	      error_ = value;
	    }
	  }
	  private int error_;

	  public string Message {
	    get { return message_; }
	    set {
	      message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
	    }
	  }
	  private string message_ = "";

	  public void WriteTo(Google.Protobuf.CodedOutputStream output) {
	    if (RpcId != 0) {
	      output.WriteRawTag(208, 5);
	      output.WriteInt32(RpcId);
	    }
	    if (Error != 0) {
	      output.WriteRawTag(216, 5);
	      output.WriteInt32(Error);
	    }
	    if (Message.Length != 0) {
	      output.WriteRawTag(226, 5);
	      output.WriteString(Message);
	    }
	  }

	  /// <summary>
	  /// There are no nested messages or lists here, so the reset only restores the three scalar
	  /// defaults.
	  /// </summary>
	  public void MergeFrom(Google.Protobuf.CodedInputStream input) {
	    rpcId_ = 0;
	    error_ = 0;
	    message_ = "";
	    uint tag;
	    while ((tag = input.ReadTag()) != 0) {
	      switch(tag) {
	        default:
	          input.SkipLastField();
	          break;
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
	      }
	    }
	  }

	  /// <summary>
	  /// For example, Error 3 and Message "ok" give (2 + 1) + (2 + 1 + 2) = 8 bytes;
	  /// ComputeStringSize includes the one-byte length prefix.
	  /// </summary>
	  public int CalculateSize() {
	    int size = 0;
	    if (RpcId != 0) {
	      size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
	    }
	    if (Error != 0) {
	      size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
	    }
	    if (Message.Length != 0) {
	      size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
	    }
	    return size;
	  }
	}

	/// <summary>
	/// Request that adds ToyGameId on field 1 (tag 8, int64 varint) to RpcId and UserId.
	/// </summary>
	[ETModel.Message(22014)]
	public class C2L_GetMatchRoomConfigs: Google.Protobuf.IMessage, IUserRequest {
	  public static Google.Protobuf.MessageParser<C2L_GetMatchRoomConfigs> Parser { get { return _parser; } }

	  private static readonly Google.Protobuf.MessageParser<C2L_GetMatchRoomConfigs> _parser = new Google.Protobuf.MessageParser<C2L_GetMatchRoomConfigs>(() => { return (C2L_GetMatchRoomConfigs)MessagePool.Instance.Fetch(typeof(C2L_GetMatchRoomConfigs)); });

	  public int RpcId {
	    get { return rpcId_; }
	    set {
	      rpcId_ = value;
	    }
	  }
	  private int rpcId_;

	  public long UserId {
	    get { return userId_; }
	    set {
	      userId_ = value;
	    }
	  }
	  private long userId_;

	  public long ToyGameId {
	    get { return toyGameId_; }
	    set {
	      toyGameId_ = value;
	    }
	  }
	  private long toyGameId_;

	  /// <summary>
	  /// ToyGameId is written first because field 1 comes before fields 90 and 91.
	  /// </summary>
	  public void WriteTo(Google.Protobuf.CodedOutputStream output) {
	    if (ToyGameId != 0L) {
	      output.WriteRawTag(8);
	      output.WriteInt64(ToyGameId);
	    }
	    if (RpcId != 0) {
	      output.WriteRawTag(208, 5);
	      output.WriteInt32(RpcId);
	    }
	    if (UserId != 0L) {
	      output.WriteRawTag(216, 5);
	      output.WriteInt64(UserId);
	    }
	  }

	  /// <summary>
	  /// All three fields are reset before reading, so any of them absent from the input ends at 0.
	  /// </summary>
	  public void MergeFrom(Google.Protobuf.CodedInputStream input) {
	    toyGameId_ = 0L;
	    rpcId_ = 0;
	    userId_ = 0L;
	    uint tag;
	    while ((tag = input.ReadTag()) != 0) {
	      switch(tag) {
	        default:
	          input.SkipLastField();
	          break;
	        case 8: {
	          ToyGameId = input.ReadInt64();
	          break;
	        }
	        case 720: {
	          RpcId = input.ReadInt32();
	          break;
	        }
	        case 728: {
	          UserId = input.ReadInt64();
	          break;
	        }
	      }
	    }
	  }

	  /// <summary>
	  /// ToyGameId's tag 8 fits in one byte, hence 1 + size instead of 2 + size. A negative
	  /// ToyGameId costs 1 + 10 = 11 bytes.
	  /// </summary>
	  public int CalculateSize() {
	    int size = 0;
	    if (RpcId != 0) {
	      size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
	    }
	    if (UserId != 0L) {
	      size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(UserId);
	    }
	    if (ToyGameId != 0L) {
	      size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ToyGameId);
	    }
	    return size;
	  }
	}

	/// <summary>
	/// Response whose payload is a repeated MatchRoomConfig list on field 1. It has no singular
	/// nested message.
	/// </summary>
	[ETModel.Message(22015)]
	public class L2C_GetMatchRoomConfigs: Google.Protobuf.IMessage, IResponse {
	  public static Google.Protobuf.MessageParser<L2C_GetMatchRoomConfigs> Parser { get { return _parser; } }

	  private static readonly Google.Protobuf.MessageParser<L2C_GetMatchRoomConfigs> _parser = new Google.Protobuf.MessageParser<L2C_GetMatchRoomConfigs>(() => { return (L2C_GetMatchRoomConfigs)MessagePool.Instance.Fetch(typeof(L2C_GetMatchRoomConfigs)); });

	  public int RpcId {
	    get { return rpcId_; }
	    set {
	      rpcId_ = value;
	    }
	  }
	  private int rpcId_;

	  public int Error {
	    get { return error_; }
	    set {
	      error_ = value;
	    }
	  }
	  private int error_;

	  public string Message {
	    get { return message_; }
	    set {
	      message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
	    }
	  }
	  private string message_ = "";

	  public Google.Protobuf.Collections.RepeatedField<global::ETHotfix.MatchRoomConfig> MatchRoomConfigs {
	    get { return matchRoomConfigs_; }
	    set {
	      matchRoomConfigs_ = value;
	    }
	  }
	  /// <summary>
	  /// Tag 10 means field 1 with wire type 2, and each element is parsed with
	  /// MatchRoomConfig.Parser.
	  /// </summary>
	  private static readonly Google.Protobuf.FieldCodec<global::ETHotfix.MatchRoomConfig> _repeated_matchRoomConfigs_codec
	      = Google.Protobuf.FieldCodec.ForMessage(10, global::ETHotfix.MatchRoomConfig.Parser);
	  private Google.Protobuf.Collections.RepeatedField<global::ETHotfix.MatchRoomConfig> matchRoomConfigs_ = new Google.Protobuf.Collections.RepeatedField<global::ETHotfix.MatchRoomConfig>();

	  public void WriteTo(Google.Protobuf.CodedOutputStream output) {
	    matchRoomConfigs_.WriteTo(output, _repeated_matchRoomConfigs_codec);
	    if (RpcId != 0) {
	      output.WriteRawTag(208, 5);
	      output.WriteInt32(RpcId);
	    }
	    if (Error != 0) {
	      output.WriteRawTag(216, 5);
	      output.WriteInt32(Error);
	    }
	    if (Message.Length != 0) {
	      output.WriteRawTag(226, 5);
	      output.WriteString(Message);
	    }
	  }

	  /// <summary>
	  /// Each element of the current list, including a list installed through the setter, is
	  /// returned to MessagePool before Clear drops the references.
	  /// </summary>
	  public void MergeFrom(Google.Protobuf.CodedInputStream input) {
	    for (int i = 0; i < matchRoomConfigs_.Count; i++) {
	      MessagePool.Instance.Recycle(matchRoomConfigs_[i]);
	    }
	    matchRoomConfigs_.Clear();
	    rpcId_ = 0;
	    error_ = 0;
	    message_ = "";
	    uint tag;
	    while ((tag = input.ReadTag()) != 0) {
	      switch(tag) {
	        default:
	          input.SkipLastField();
	          break;
	        case 10: {
	          // Appends one element per tag 10 occurrence, in arrival order.
	          matchRoomConfigs_.AddEntriesFrom(input, _repeated_matchRoomConfigs_codec);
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
	      }
	    }
	  }

	  public int CalculateSize() {
	    int size = 0;
	    if (RpcId != 0) {
	      size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
	    }
	    if (Error != 0) {
	      size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
	    }
	    if (Message.Length != 0) {
	      size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
	    }
	    // An empty list adds 0, so a response carrying only an Error costs just the bytes for
	    // field 91 plus any Message.
	    size += matchRoomConfigs_.CalculateSize(_repeated_matchRoomConfigs_codec);
	    return size;
	  }
	}

	/// <summary>
	/// Request with only RpcId and UserId, with the same wire layout as C2L_TodaySignIn. It differs
	/// only in its type and its number 22016.
	/// </summary>
	[ETModel.Message(22016)]
	public class C2L_GetGenralizeInfo: Google.Protobuf.IMessage, IUserRequest {
	  public static Google.Protobuf.MessageParser<C2L_GetGenralizeInfo> Parser { get { return _parser; } }

	  private static readonly Google.Protobuf.MessageParser<C2L_GetGenralizeInfo> _parser = new Google.Protobuf.MessageParser<C2L_GetGenralizeInfo>(() => { return (C2L_GetGenralizeInfo)MessagePool.Instance.Fetch(typeof(C2L_GetGenralizeInfo)); });

	  public int RpcId {
	    get { return rpcId_; }
	    set {
	      rpcId_ = value;
	    }
	  }
	  private int rpcId_;

	  public long UserId {
	    get { return userId_; }
	    set {
	      userId_ = value;
	    }
	  }
	  private long userId_;

	  /// <summary>
	  /// RpcId and UserId go out on fields 90 and 91 only when nonzero.
	  /// </summary>
	  public void WriteTo(Google.Protobuf.CodedOutputStream output) {
	    if (RpcId != 0) {
	      output.WriteRawTag(208, 5);
	      output.WriteInt32(RpcId);
	    }
	    if (UserId != 0L) {
	      output.WriteRawTag(216, 5);
	      output.WriteInt64(UserId);
	    }
	  }

	  /// <summary>
	  /// Both fields are reset first, then read tags are applied until ReadTag returns 0.
	  /// </summary>
	  public void MergeFrom(Google.Protobuf.CodedInputStream input) {
	    rpcId_ = 0;
	    userId_ = 0L;
	    uint tag;
	    while ((tag = input.ReadTag()) != 0) {
	      switch(tag) {
	        default:
	          input.SkipLastField();
	          break;
	        case 720: {
	          RpcId = input.ReadInt32();
	          break;
	        }
	        case 728: {
	          UserId = input.ReadInt64();
	          break;
	        }
	      }
	    }
	  }

	  public int CalculateSize() {
	    int size = 0;
	    if (RpcId != 0) {
	      size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
	    }
	    if (UserId != 0L) {
	      size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(UserId);
	    }
	    return size;
	  }
	}

	/// <summary>
	/// Response carrying one optional GeneralizeAwardInfo on field 1 (tag 10, length-delimited)
	/// alongside RpcId, Error and Message.
	/// </summary>
	[ETModel.Message(22017)]
	public class L2C_GetGenralizeInfo: Google.Protobuf.IMessage, IResponse {
	  public static Google.Protobuf.MessageParser<L2C_GetGenralizeInfo> Parser { get { return _parser; } }

	  private static readonly Google.Protobuf.MessageParser<L2C_GetGenralizeInfo> _parser = new Google.Protobuf.MessageParser<L2C_GetGenralizeInfo>(() => { return (L2C_GetGenralizeInfo)MessagePool.Instance.Fetch(typeof(L2C_GetGenralizeInfo)); });

	  public int RpcId {
	    get { return rpcId_; }
	    set {
	      rpcId_ = value;
	    }
	  }
	  private int rpcId_;

	  public int Error {
	    get { return error_; }
	    set {
	      error_ = value;
	    }
	  }
	  private int error_;

	  public string Message {
	    get { return message_; }
	    set {
	      message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
	    }
	  }
	  private string message_ = "";

	  public global::ETHotfix.GeneralizeAwardInfo AwardInfo {
	    get { return awardInfo_; }
	    set {
	      awardInfo_ = value;
	    }
	  }
	  private global::ETHotfix.GeneralizeAwardInfo awardInfo_;

	  /// <summary>
	  /// A null AwardInfo writes nothing for field 1. A non-null one whose counters are both zero
	  /// still writes tag 10 followed by a zero length byte.
	  /// </summary>
	  public void WriteTo(Google.Protobuf.CodedOutputStream output) {
	    if (awardInfo_ != null) {
	      output.WriteRawTag(10);
	      output.WriteMessage(AwardInfo);
	    }
	    if (RpcId != 0) {
	      output.WriteRawTag(208, 5);
	      output.WriteInt32(RpcId);
	    }
	    if (Error != 0) {
	      output.WriteRawTag(216, 5);
	      output.WriteInt32(Error);
	    }
	    if (Message.Length != 0) {
	      output.WriteRawTag(226, 5);
	      output.WriteString(Message);
	    }
	  }

	  /// <summary>
	  /// The previous AwardInfo goes back to MessagePool. The first tag 10 then builds a new
	  /// instance with new rather than fetching one from the pool.
	  /// </summary>
	  public void MergeFrom(Google.Protobuf.CodedInputStream input) {
	    if (awardInfo_ != null) {
	      MessagePool.Instance.Recycle(awardInfo_);
	    }
	    awardInfo_ = null;
	    rpcId_ = 0;
	    error_ = 0;
	    message_ = "";
	    uint tag;
	    while ((tag = input.ReadTag()) != 0) {
	      switch(tag) {
	        default:
	          input.SkipLastField();
	          break;
	        case 10: {
	          if (awardInfo_ == null) {
	            awardInfo_ = new global::ETHotfix.GeneralizeAwardInfo();
	          }
	          input.ReadMessage(awardInfo_);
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
	      }
	    }
	  }

	  public int CalculateSize() {
	    int size = 0;
	    if (RpcId != 0) {
	      size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
	    }
	    if (Error != 0) {
	      size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
	    }
	    if (Message.Length != 0) {
	      size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
	    }
	    if (awardInfo_ != null) {
	      // For example, an AwardInfo with GeneralizeNumber 2 and GetJewelTotalNum 0 has a 2-byte
	      // payload, so this adds 1 + (1 + 2) = 4. An all-zero AwardInfo still adds 1 + 1 = 2.
	      size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(AwardInfo);
	    }
	    return size;
	  }
	}

	/// <summary>
	/// Nested message with two int32 counters on fields 1 and 2 (tags 8 and 16, varint). It has no
	/// RpcId, Error or Message and implements only IMessage.
	/// </summary>
	[ETModel.Message(22018)]
	public class GeneralizeAwardInfo: Google.Protobuf.IMessage {
	  public static Google.Protobuf.MessageParser<GeneralizeAwardInfo> Parser { get { return _parser; } }

	  private static readonly Google.Protobuf.MessageParser<GeneralizeAwardInfo> _parser = new Google.Protobuf.MessageParser<GeneralizeAwardInfo>(() => { return (GeneralizeAwardInfo)MessagePool.Instance.Fetch(typeof(GeneralizeAwardInfo)); });

	  public int GeneralizeNumber {
	    get { return generalizeNumber_; }
	    set {
	      generalizeNumber_ = value;
	    }
	  }
	  private int generalizeNumber_;

	  public int GetJewelTotalNum {
	    get { return getJewelTotalNum_; }
	    set {
	      getJewelTotalNum_ = value;
	    }
	  }
	  private int getJewelTotalNum_;

	  /// <summary>
	  /// Tag 8 is field 1 and tag 16 is field 2, both with wire type 0. Zero counters are omitted.
	  /// </summary>
	  public void WriteTo(Google.Protobuf.CodedOutputStream output) {
	    if (GeneralizeNumber != 0) {
	      output.WriteRawTag(8);
	      output.WriteInt32(GeneralizeNumber);
	    }
	    if (GetJewelTotalNum != 0) {
	      output.WriteRawTag(16);
	      output.WriteInt32(GetJewelTotalNum);
	    }
	  }

	  /// <summary>
	  /// Both counters are reset so a reused instance does not keep old totals when a field is
	  /// absent.
	  /// </summary>
	  public void MergeFrom(Google.Protobuf.CodedInputStream input) {
	    generalizeNumber_ = 0;
	    getJewelTotalNum_ = 0;
	    uint tag;
	    while ((tag = input.ReadTag()) != 0) {
	      switch(tag) {
	        default:
	          input.SkipLastField();
	          break;
	        case 8: {
	          GeneralizeNumber = input.ReadInt32();
	          break;
	        }
	        case 16: {
	          GetJewelTotalNum = input.ReadInt32();
	          break;
	        }
	      }
	    }
	  }

	  /// <summary>
	  /// Both tags fit in one byte. For example, GeneralizeNumber 2 and GetJewelTotalNum 150 give
	  /// (1 + 1) + (1 + 2) = 5 bytes, because 150 is above 127.
	  /// </summary>
	  public int CalculateSize() {
	    int size = 0;
	    if (GeneralizeNumber != 0) {
	      size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(GeneralizeNumber);
	    }
	    if (GetJewelTotalNum != 0) {
	      size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(GetJewelTotalNum);
	    }
	    return size;
	  }
	}

	/// <summary>
	/// Request with only RpcId and UserId, laid out the same as C2L_TodaySignIn.
	/// </summary>
	[ETModel.Message(22019)]
	public class C2L_GetGreenGiftStatu: Google.Protobuf.IMessage, IUserRequest {
	  public static Google.Protobuf.MessageParser<C2L_GetGreenGiftStatu> Parser { get { return _parser; } }

	  private static readonly Google.Protobuf.MessageParser<C2L_GetGreenGiftStatu> _parser = new Google.Protobuf.MessageParser<C2L_GetGreenGiftStatu>(() => { return (C2L_GetGreenGiftStatu)MessagePool.Instance.Fetch(typeof(C2L_GetGreenGiftStatu)); });

	  public int RpcId {
	    get { return rpcId_; }
	    set {
	      rpcId_ = value;
	    }
	  }
	  private int rpcId_;

	  public long UserId {
	    get { return userId_; }
	    set {
	      userId_ = value;
	    }
	  }
	  private long userId_;

	  /// <summary>
	  /// Writes only the nonzero fields among 90 and 91.
	  /// </summary>
	  public void WriteTo(Google.Protobuf.CodedOutputStream output) {
	    if (RpcId != 0) {
	      output.WriteRawTag(208, 5);
	      output.WriteInt32(RpcId);
	    }
	    if (UserId != 0L) {
	      output.WriteRawTag(216, 5);
	      output.WriteInt64(UserId);
	    }
	  }

	  /// <summary>
	  /// Both fields are reset before the tag loop.
	  /// </summary>
	  public void MergeFrom(Google.Protobuf.CodedInputStream input) {
	    rpcId_ = 0;
	    userId_ = 0L;
	    uint tag;
	    while ((tag = input.ReadTag()) != 0) {
	      switch(tag) {
	        default:
	          input.SkipLastField();
	          break;
	        case 720: {
	          RpcId = input.ReadInt32();
	          break;
	        }
	        case 728: {
	          UserId = input.ReadInt64();
	          break;
	        }
	      }
	    }
	  }

	  public int CalculateSize() {
	    int size = 0;
	    if (RpcId != 0) {
	      size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
	    }
	    if (UserId != 0L) {
	      size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(UserId);
	    }
	    return size;
	  }
	}

	/// <summary>
	/// Response that adds a bool IsHaveGet on field 1 (tag 8) to RpcId, Error and Message.
	/// </summary>
	[ETModel.Message(22020)]
	public class L2C_GetGreenGiftStatu: Google.Protobuf.IMessage, IResponse {
	  public static Google.Protobuf.MessageParser<L2C_GetGreenGiftStatu> Parser { get { return _parser; } }

	  private static readonly Google.Protobuf.MessageParser<L2C_GetGreenGiftStatu> _parser = new Google.Protobuf.MessageParser<L2C_GetGreenGiftStatu>(() => { return (L2C_GetGreenGiftStatu)MessagePool.Instance.Fetch(typeof(L2C_GetGreenGiftStatu)); });

	  public int RpcId {
	    get { return rpcId_; }
	    set {
	      rpcId_ = value;
	    }
	  }
	  private int rpcId_;

	  public int Error {
	    get { return error_; }
	    set {
	      error_ = value;
	    }
	  }
	  private int error_;

	  public string Message {
	    get { return message_; }
	    set {
	      message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
	    }
	  }
	  private string message_ = "";

	  public bool IsHaveGet {
	    get { return isHaveGet_; }
	    set {
	      isHaveGet_ = value;
	    }
	  }
	  private bool isHaveGet_;

	  public void WriteTo(Google.Protobuf.CodedOutputStream output) {
	    // False is the default and is omitted, so a reader cannot tell false from absent. True is
	    // written as tag 8 followed by the single byte 1.
	    if (IsHaveGet != false) {
	      output.WriteRawTag(8);
	      output.WriteBool(IsHaveGet);
	    }
	    if (RpcId != 0) {
	      output.WriteRawTag(208, 5);
	      output.WriteInt32(RpcId);
	    }
	    if (Error != 0) {
	      output.WriteRawTag(216, 5);
	      output.WriteInt32(Error);
	    }
	    if (Message.Length != 0) {
	      output.WriteRawTag(226, 5);
	      output.WriteString(Message);
	    }
	  }

	  public void MergeFrom(Google.Protobuf.CodedInputStream input) {
	    isHaveGet_ = false;
	    rpcId_ = 0;
	    error_ = 0;
	    message_ = "";
	    uint tag;
	    while ((tag = input.ReadTag()) != 0) {
	      switch(tag) {
	        default:
	          input.SkipLastField();
	          break;
	        case 8: {
	          // ReadBool treats any nonzero varint as true.
	          IsHaveGet = input.ReadBool();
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
	      }
	    }
	  }

	  public int CalculateSize() {
	    int size = 0;
	    if (RpcId != 0) {
	      size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
	    }
	    if (Error != 0) {
	      size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
	    }
	    if (Message.Length != 0) {
	      size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
	    }
	    // A true bool always costs one tag byte and one value byte, so no size helper is called.
	    if (IsHaveGet != false) {
	      size += 1 + 1;
	    }
	    return size;
	  }
	}

	/// <summary>
	/// Request that adds an int64 Code on field 1 (tag 8) to RpcId and UserId.
	/// </summary>
	[ETModel.Message(22021)]
	public class C2L_GetGreenGift: Google.Protobuf.IMessage, IUserRequest {
	  public static Google.Protobuf.MessageParser<C2L_GetGreenGift> Parser { get { return _parser; } }

	  private static readonly Google.Protobuf.MessageParser<C2L_GetGreenGift> _parser = new Google.Protobuf.MessageParser<C2L_GetGreenGift>(() => { return (C2L_GetGreenGift)MessagePool.Instance.Fetch(typeof(C2L_GetGreenGift)); });

	  public int RpcId {
	    get { return rpcId_; }
	    set {
	      rpcId_ = value;
	    }
	  }
	  private int rpcId_;

	  public long UserId {
	    get { return userId_; }
	    set {
	      userId_ = value;
	    }
	  }
	  private long userId_;

	  public long Code {
	    get { return code_; }
	    set {
	      code_ = value;
	    }
	  }
	  private long code_;

	  /// <summary>
	  /// Code is written first because field 1 comes before fields 90 and 91. A zero Code is
	  /// omitted.
	  /// </summary>
	  public void WriteTo(Google.Protobuf.CodedOutputStream output) {
	    if (Code != 0L) {
	      output.WriteRawTag(8);
	      output.WriteInt64(Code);
	    }
	    if (RpcId != 0) {
	      output.WriteRawTag(208, 5);
	      output.WriteInt32(RpcId);
	    }
	    if (UserId != 0L) {
	      output.WriteRawTag(216, 5);
	      output.WriteInt64(UserId);
	    }
	  }

	  /// <summary>
	  /// All three fields are reset first, so a request without Code decodes with Code 0.
	  /// </summary>
	  public void MergeFrom(Google.Protobuf.CodedInputStream input) {
	    code_ = 0L;
	    rpcId_ = 0;
	    userId_ = 0L;
	    uint tag;
	    while ((tag = input.ReadTag()) != 0) {
	      switch(tag) {
	        default:
	          input.SkipLastField();
	          break;
	        case 8: {
	          Code = input.ReadInt64();
	          break;
	        }
	        case 720: {
	          RpcId = input.ReadInt32();
	          break;
	        }
	        case 728: {
	          UserId = input.ReadInt64();
	          break;
	        }
	      }
	    }
	  }

	  public int CalculateSize() {
	    int size = 0;
	    if (RpcId != 0) {
	      size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
	    }
	    if (UserId != 0L) {
	      size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(UserId);
	    }
	    // For example, Code 123456 is at least 2^14 = 16384 and below 2^21, so it needs three
	    // varint bytes and this adds 1 + 3 = 4.
	    if (Code != 0L) {
	      size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Code);
	    }
	    return size;
	  }
	}

}
