/*
 * Encodes and decodes the protobuf wire messages for inbox mail, reward items, exchange offers,
 * tasks and sign-in days. ItemInfo is the shared building block: the mail, task and sign-in
 * messages hold repeated lists of it, and the exchange offer holds at most one. Because every
 * static Parser takes its instance from MessagePool.Instance, each MergeFrom first resets every
 * field and hands owned nested items back to the pool, so parsing replaces old content instead of
 * merging with it. WriteTo omits any field that holds its default value, and CalculateSize must
 * apply exactly the same conditions so an enclosing message's length prefix matches the bytes
 * written.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
using ETModel;
namespace ETHotfix {

  #region Messages

    [Message(18013)]
    public partial class ProtoUserMail : pb::IMessage, IMessage
  {
      /// <summary>
      /// The factory runs once per parse and takes a previously used ProtoUserMail from the pool
      /// instead of allocating. The instance can therefore still hold values from its last use
      /// until MergeFrom clears them.
      /// </summary>
      private static readonly Google.Protobuf.MessageParser<ProtoUserMail> _parser = new Google.Protobuf.MessageParser<ProtoUserMail>(() => (ProtoUserMail)MessagePool.Instance.Fetch(typeof(ProtoUserMail)));

      /// <summary>
      /// ItemInfo.Parser is passed to the repeated-field codec below, so every nested reward item
      /// decoded through this parser also comes from the pool.
      /// </summary>
      public static pb::MessageParser<ProtoUserMail> Parser { get { return _parser; } }

    /// <summary>
    /// Written as tag 8: field number 1 shifted left three bits, with wire type 0 (varint). A value
    /// of 0 is never written, so a receiver cannot tell an unset MailId from zero.
    /// </summary>
    private long mailId_;
    public long MailId {
      get { return mailId_; }
      set {
        mailId_ = value;
      }
    }

    private long type_;
    public long Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    private string sendName_ = "";
    public string SendName {
      get { return sendName_; }
      set {
        // CheckNotNull throws ArgumentNullException on null. This keeps the Length checks in
        // WriteTo and CalculateSize from ever seeing null. To clear a string, assign an empty
        // string, which is also not written.
        sendName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string title_ = "";
    public string Title {
      get { return title_; }
      set {
        title_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string description_ = "";
    public string Description {
      get { return description_; }
      set {
        description_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private long gold_;
    public long Gold {
      get { return gold_; }
      set {
        gold_ = value;
      }
    }

    private int redDiamond_;
    public int RedDiamond {
      get { return redDiamond_; }
      set {
        redDiamond_ = value;
      }
    }

    private int exp_;
    public int Exp {
      get { return exp_; }
      set {
        exp_ = value;
      }
    }

    private int vipExp_;
    public int VipExp {
      get { return vipExp_; }
      set {
        vipExp_ = value;
      }
    }

    /// <summary>
    /// Booleans go out as a single varint byte under their tag and are omitted when false. As a
    /// result, a false IsRead or IsGet takes no bytes at all.
    /// </summary>
    private bool isRead_;
    public bool IsRead {
      get { return isRead_; }
      set {
        isRead_ = value;
      }
    }

    private bool isGet_;
    public bool IsGet {
      get { return isGet_; }
      set {
        isGet_ = value;
      }
    }

    /// <summary>
    /// Field 12 uses tag 98, which is 12 shifted left three bits plus wire type 2
    /// (length-delimited). The text is stored exactly as received, with no parsing here.
    /// </summary>
    private string time_ = "";
    public string Time {
      get { return time_; }
      set {
        time_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Tag 106 is field 13 with wire type 2. Each item is written with its own tag and length
    /// prefix, and items are read back through ItemInfo.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::ETHotfix.ItemInfo> _repeated_itemRewards_codec
        = pb::FieldCodec.ForMessage(106, global::ETHotfix.ItemInfo.Parser);
    private pbc::RepeatedField<global::ETHotfix.ItemInfo> itemRewards_ = new pbc::RepeatedField<global::ETHotfix.ItemInfo>();
    public pbc::RepeatedField<global::ETHotfix.ItemInfo> ItemRewards {
      get { return itemRewards_; }
      // The setter stores the given list with no null check. Callers must assign a non-null list,
      // because WriteTo, CalculateSize and MergeFrom all dereference it. Items in the replaced
      // list are not handed back to the pool here.
      set {
        itemRewards_ = value;
      }
    }

    /// <summary>
    /// Writes fields in ascending field-number order, each behind the same non-default test that
    /// CalculateSize uses. Changing one test without the other makes the computed size disagree
    /// with the bytes written.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (MailId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(MailId);
      }
      if (Type != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(Type);
      }
      if (SendName.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(SendName);
      }
      if (Title.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(Title);
      }
      if (Description.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(Description);
      }
      if (Gold != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(Gold);
      }
      if (RedDiamond != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(RedDiamond);
      }
      if (Exp != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(Exp);
      }
      if (VipExp != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(VipExp);
      }
      if (IsRead != false) {
        output.WriteRawTag(80);
        output.WriteBool(IsRead);
      }
      if (IsGet != false) {
        output.WriteRawTag(88);
        output.WriteBool(IsGet);
      }
      if (Time.Length != 0) {
        output.WriteRawTag(98);
        output.WriteString(Time);
      }
      // An empty list writes nothing, so an empty list and an absent field look the same on the
      // wire.
      itemRewards_.WriteTo(output, _repeated_itemRewards_codec);
    }

    /// <summary>
    /// For example, MailId = 300 needs a two-byte varint, so it counts 1 + 2 = 3 bytes. Title "Hi"
    /// counts 1 tag byte + 1 length byte + 2 bytes = 4. With every other field at its default, the
    /// total is 7.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (MailId != 0L) {
        // The leading 1 is the tag byte. Every field number in these messages is below 16, so each
        // tag fits in one varint byte.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(MailId);
      }
      if (Type != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Type);
      }
      if (SendName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SendName);
      }
      if (Title.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Title);
      }
      if (Description.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Description);
      }
      if (Gold != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Gold);
      }
      if (RedDiamond != 0) {
        // ComputeInt32Size sign-extends negative values to ten bytes, so a negative RedDiamond,
        // Exp or VipExp costs 11 bytes including its tag.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RedDiamond);
      }
      if (Exp != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Exp);
      }
      if (VipExp != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(VipExp);
      }
      // One tag byte plus one value byte. The value is always 1 here, because false is never
      // written.
      if (IsRead != false) {
        size += 1 + 1;
      }
      if (IsGet != false) {
        size += 1 + 1;
      }
      if (Time.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Time);
      }
      size += itemRewards_.CalculateSize(_repeated_itemRewards_codec);
      return size;
    }

    /// <summary>
    /// Resets every field before reading, because a pooled instance may carry old data. It then
    /// reads tags until ReadTag returns 0, which happens at the end of the input or at the limit
    /// set by an enclosing message.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      mailId_ = 0L;
      type_ = 0L;
      sendName_ = "";
      title_ = "";
      description_ = "";
      gold_ = 0L;
      redDiamond_ = 0;
      exp_ = 0;
      vipExp_ = 0;
      isRead_ = false;
      isGet_ = false;
      time_ = "";
      // The old reward items are given to MessagePool.Instance.Recycle before the list is cleared.
      // Any outside reference to one of them must not be used after this message is parsed again,
      // since the pool may hand that object out elsewhere.
      for (int i = 0; i < itemRewards_.Count; i++) {
        MessagePool.Instance.Recycle(itemRewards_[i]);
      }
      itemRewards_.Clear();
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unrecognised tags are skipped and discarded. They are not kept, so a later WriteTo
          // will not reproduce them.
          default:
            input.SkipLastField();
            break;
          // Each case assigns rather than accumulates. If a scalar field appears more than once in
          // the input, the last value read wins.
          case 8: {
            MailId = input.ReadInt64();
            break;
          }
          case 16: {
            Type = input.ReadInt64();
            break;
          }
          case 26: {
            SendName = input.ReadString();
            break;
          }
          case 34: {
            Title = input.ReadString();
            break;
          }
          case 42: {
            Description = input.ReadString();
            break;
          }
          case 48: {
            Gold = input.ReadInt64();
            break;
          }
          case 56: {
            RedDiamond = input.ReadInt32();
            break;
          }
          case 64: {
            Exp = input.ReadInt32();
            break;
          }
          case 72: {
            VipExp = input.ReadInt32();
            break;
          }
          case 80: {
            IsRead = input.ReadBool();
            break;
          }
          case 88: {
            IsGet = input.ReadBool();
            break;
          }
          case 98: {
            Time = input.ReadString();
            break;
          }
          case 106: {
            // Appends one pooled ItemInfo per occurrence of tag 106, in input order, after the
            // list was emptied above.
            itemRewards_.AddEntriesFrom(input, _repeated_itemRewards_codec);
            break;
          }
        }
      }
    }

    }
    
    [Message(18014)]
    public partial class ItemInfo : pb::IMessage
  {
      /// <summary>
      /// Same pooling as the other parsers. This parser is also the one the mail, task and sign-in
      /// codecs use for each list entry.
      /// </summary>
      private static readonly Google.Protobuf.MessageParser<ItemInfo> _parser = new Google.Protobuf.MessageParser<ItemInfo>(() => (ItemInfo)MessagePool.Instance.Fetch(typeof(ItemInfo)));

      public static pb::MessageParser<ItemInfo> Parser { get { return _parser; } }

    private long itemId_;
    public long ItemId {
      get { return itemId_; }
      set {
        itemId_ = value;
      }
    }

    /// <summary>
    /// Name is field 2 (tag 18) and IconPath is field 3 (tag 26). Both are length-delimited
    /// strings, and empty ones are not written.
    /// </summary>
    private string name_ = "";
    public string Name {
      get { return name_; }
      set {
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string iconPath_ = "";
    public string IconPath {
      get { return iconPath_; }
      set {
        iconPath_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Num is field 4, written with tag 32 as a signed 64-bit varint. A negative count therefore
    /// takes ten bytes.
    /// </summary>
    private long num_;
    public long Num {
      get { return num_; }
      set {
        num_ = value;
      }
    }

    private string description_ = "";
    public string Description {
      get { return description_; }
      set {
        description_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// When an ItemInfo sits inside another message, this output is wrapped by the enclosing codec
    /// or WriteMessage, which adds the tag and length prefix.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (ItemId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(ItemId);
      }
      if (Name.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      if (IconPath.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(IconPath);
      }
      if (Num != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(Num);
      }
      if (Description.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(Description);
      }
    }

    /// <summary>
    /// The enclosing message uses this size for the item's length prefix. For example, ItemId = 5
    /// and Num = 10 give 2 + 2 = 4 bytes here. As a list entry that becomes 1 tag + 1 length + 4 =
    /// 6 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (ItemId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ItemId);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (IconPath.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(IconPath);
      }
      if (Num != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Num);
      }
      if (Description.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Description);
      }
      return size;
    }

    /// <summary>
    /// ItemInfo owns no nested messages, so resetting is plain assignment. Because of this reset,
    /// reading into an existing ItemInfo replaces all of its content.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      itemId_ = 0L;
      name_ = "";
      iconPath_ = "";
      num_ = 0L;
      description_ = "";
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ItemId = input.ReadInt64();
            break;
          }
          case 18: {
            Name = input.ReadString();
            break;
          }
          case 26: {
            IconPath = input.ReadString();
            break;
          }
          case 32: {
            Num = input.ReadInt64();
            break;
          }
          case 42: {
            Description = input.ReadString();
            break;
          }
        }
      }
    }

    }
    
    [Message(18015)]
    public partial class ExchangeInfo : pb::IMessage
  {
      /// <summary>
      /// Pooled like the others. The nested ItemInfo created during parsing is allocated directly
      /// instead.
      /// </summary>
      private static readonly Google.Protobuf.MessageParser<ExchangeInfo> _parser = new Google.Protobuf.MessageParser<ExchangeInfo>(() => (ExchangeInfo)MessagePool.Instance.Fetch(typeof(ExchangeInfo)));

      public static pb::MessageParser<ExchangeInfo> Parser { get { return _parser; } }

    private long exchangeId_;
    public long ExchangeId {
      get { return exchangeId_; }
      set {
        exchangeId_ = value;
      }
    }

    /// <summary>
    /// Field 2 (tag 16) is an int32. A negative value follows the ten-byte rule noted for the
    /// mail's int32 fields.
    /// </summary>
    private int moneyType_;
    public int MoneyType {
      get { return moneyType_; }
      set {
        moneyType_ = value;
      }
    }

    private long num_;
    public long Num {
      get { return num_; }
      set {
        num_ = value;
      }
    }

    private string exchangeName_ = "";
    public string ExchangeName {
      get { return exchangeName_; }
      set {
        exchangeName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// null means the offer has no item. There is no default instance, so callers reading ItemInfo
    /// must handle null.
    /// </summary>
    private global::ETHotfix.ItemInfo itemInfo_;
    public global::ETHotfix.ItemInfo ItemInfo {
      get { return itemInfo_; }
      set {
        itemInfo_ = value;
      }
    }

    private long vipLimit_;
    public long VipLimit {
      get { return vipLimit_; }
      set {
        vipLimit_ = value;
      }
    }

    private long stock_;
    public long Stock {
      get { return stock_; }
      set {
        stock_ = value;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ExchangeId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(ExchangeId);
      }
      if (MoneyType != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(MoneyType);
      }
      if (Num != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(Num);
      }
      if (ExchangeName.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(ExchangeName);
      }
      // A message field is written whenever it is non-null, even if every field inside it is
      // default. Such an item costs 2 bytes: the tag plus a zero length.
      if (itemInfo_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(ItemInfo);
      }
      if (VipLimit != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(VipLimit);
      }
      if (Stock != 0L) {
        output.WriteRawTag(56);
        output.WriteInt64(Stock);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ExchangeId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ExchangeId);
      }
      if (MoneyType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MoneyType);
      }
      if (Num != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Num);
      }
      if (ExchangeName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ExchangeName);
      }
      // ComputeMessageSize includes the varint length prefix along with the nested CalculateSize
      // result. The 1 added before it is tag 42.
      if (itemInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ItemInfo);
      }
      if (VipLimit != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(VipLimit);
      }
      if (Stock != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Stock);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      exchangeId_ = 0L;
      moneyType_ = 0;
      num_ = 0L;
      exchangeName_ = "";
      // The previous item goes back to the pool and the field is nulled, so the first tag 42 in
      // this parse always starts from a fresh object.
      if (itemInfo_ != null) {
        MessagePool.Instance.Recycle(itemInfo_);
      }
      itemInfo_ = null;
      vipLimit_ = 0L;
      stock_ = 0L;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ExchangeId = input.ReadInt64();
            break;
          }
          case 16: {
            MoneyType = input.ReadInt32();
            break;
          }
          case 24: {
            Num = input.ReadInt64();
            break;
          }
          case 34: {
            ExchangeName = input.ReadString();
            break;
          }
          case 42: {
            // The first occurrence allocates a new ItemInfo. A repeat occurrence reads into the
            // same object, but ItemInfo.MergeFrom resets its fields first, so the last occurrence
            // replaces the earlier one.
            if (itemInfo_ == null) {
              itemInfo_ = new global::ETHotfix.ItemInfo();
            }
            // ReadMessage reads the length prefix and limits the nested MergeFrom to that many
            // bytes. This is why the inner loop ends with ReadTag returning 0 instead of running
            // on into the exchange offer's later fields.
            input.ReadMessage(itemInfo_);
            break;
          }
          case 48: {
            VipLimit = input.ReadInt64();
            break;
          }
          case 56: {
            Stock = input.ReadInt64();
            break;
          }
        }
      }
    }

    }
    
    [Message(18017)]
    public partial class ProtoUserTask : pb::IMessage
  {
      /// <summary>
      /// Pooled like the other parsers. The task's item list below uses the pooled ItemInfo parser
      /// as well.
      /// </summary>
      private static readonly Google.Protobuf.MessageParser<ProtoUserTask> _parser = new Google.Protobuf.MessageParser<ProtoUserTask>(() => (ProtoUserTask)MessagePool.Instance.Fetch(typeof(ProtoUserTask)));

      public static pb::MessageParser<ProtoUserTask> Parser { get { return _parser; } }

    private int taskId_;
    public int TaskId {
      get { return taskId_; }
      set {
        taskId_ = value;
      }
    }

    private string taskName_ = "";
    public string TaskName {
      get { return taskName_; }
      set {
        taskName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string taskDescription_ = "";
    public string TaskDescription {
      get { return taskDescription_; }
      set {
        taskDescription_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// CurrentValue (field 4, tag 32) and FocusValue (field 5, tag 40) are plain int32 values.
    /// Nothing in this class relates or checks them against each other.
    /// </summary>
    private int currentValue_;
    public int CurrentValue {
      get { return currentValue_; }
      set {
        currentValue_ = value;
      }
    }

    private int focusValue_;
    public int FocusValue {
      get { return focusValue_; }
      set {
        focusValue_ = value;
      }
    }

    private bool isGet_;
    public bool IsGet {
      get { return isGet_; }
      set {
        isGet_ = value;
      }
    }

    private long goldReward_;
    public long GoldReward {
      get { return goldReward_; }
      set {
        goldReward_ = value;
      }
    }

    private long redDiamondReward_;
    public long RedDiamondReward {
      get { return redDiamondReward_; }
      set {
        redDiamondReward_ = value;
      }
    }

    private long livenessReward_;
    public long LivenessReward {
      get { return livenessReward_; }
      set {
        livenessReward_ = value;
      }
    }

    /// <summary>
    /// Tag 82 is field 10 with wire type 2. Each reward item is written as its own length-prefixed
    /// entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::ETHotfix.ItemInfo> _repeated_itemRewards_codec
        = pb::FieldCodec.ForMessage(82, global::ETHotfix.ItemInfo.Parser);
    private pbc::RepeatedField<global::ETHotfix.ItemInfo> itemRewards_ = new pbc::RepeatedField<global::ETHotfix.ItemInfo>();
    public pbc::RepeatedField<global::ETHotfix.ItemInfo> ItemRewards {
      get { return itemRewards_; }
      set {
        itemRewards_ = value;
      }
    }

    /// <summary>
    /// Same pattern as the mail message: ascending field order, default values omitted, and the
    /// item list written last.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (TaskId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(TaskId);
      }
      if (TaskName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(TaskName);
      }
      if (TaskDescription.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(TaskDescription);
      }
      if (CurrentValue != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(CurrentValue);
      }
      if (FocusValue != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(FocusValue);
      }
      if (IsGet != false) {
        output.WriteRawTag(48);
        output.WriteBool(IsGet);
      }
      if (GoldReward != 0L) {
        output.WriteRawTag(56);
        output.WriteInt64(GoldReward);
      }
      if (RedDiamondReward != 0L) {
        output.WriteRawTag(64);
        output.WriteInt64(RedDiamondReward);
      }
      if (LivenessReward != 0L) {
        output.WriteRawTag(72);
        output.WriteInt64(LivenessReward);
      }
      // Writes one tag-82 entry per item and nothing for an empty list.
      itemRewards_.WriteTo(output, _repeated_itemRewards_codec);
    }

    /// <summary>
    /// Must mirror WriteTo's conditions. For example, TaskId = 7 and IsGet = true count 2 + 2 = 4
    /// bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (TaskId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskId);
      }
      if (TaskName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TaskName);
      }
      if (TaskDescription.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TaskDescription);
      }
      if (CurrentValue != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurrentValue);
      }
      if (FocusValue != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FocusValue);
      }
      if (IsGet != false) {
        size += 1 + 1;
      }
      if (GoldReward != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(GoldReward);
      }
      if (RedDiamondReward != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RedDiamondReward);
      }
      if (LivenessReward != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LivenessReward);
      }
      size += itemRewards_.CalculateSize(_repeated_itemRewards_codec);
      return size;
    }

    /// <summary>
    /// Clears all scalar fields and returns the current reward items to the pool before reading,
    /// for the same reuse reason as the mail message.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      taskId_ = 0;
      taskName_ = "";
      taskDescription_ = "";
      currentValue_ = 0;
      focusValue_ = 0;
      isGet_ = false;
      goldReward_ = 0L;
      redDiamondReward_ = 0L;
      livenessReward_ = 0L;
      for (int i = 0; i < itemRewards_.Count; i++) {
        MessagePool.Instance.Recycle(itemRewards_[i]);
      }
      itemRewards_.Clear();
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            TaskId = input.ReadInt32();
            break;
          }
          case 18: {
            TaskName = input.ReadString();
            break;
          }
          case 26: {
            TaskDescription = input.ReadString();
            break;
          }
          case 32: {
            CurrentValue = input.ReadInt32();
            break;
          }
          case 40: {
            FocusValue = input.ReadInt32();
            break;
          }
          case 48: {
            IsGet = input.ReadBool();
            break;
          }
          case 56: {
            GoldReward = input.ReadInt64();
            break;
          }
          case 64: {
            RedDiamondReward = input.ReadInt64();
            break;
          }
          case 72: {
            LivenessReward = input.ReadInt64();
            break;
          }
          case 82: {
            // Adds each decoded item to the freshly cleared list. The list therefore holds only
            // items from this input.
            itemRewards_.AddEntriesFrom(input, _repeated_itemRewards_codec);
            break;
          }
        }
      }
    }

    }
    
    [Message(18018)]
    public partial class ProtoUserSign : pb::IMessage
  {
      /// <summary>
      /// Pooled like the others. DayCount and the item list are the only state this message
      /// carries.
      /// </summary>
      private static readonly Google.Protobuf.MessageParser<ProtoUserSign> _parser = new Google.Protobuf.MessageParser<ProtoUserSign>(() => (ProtoUserSign)MessagePool.Instance.Fetch(typeof(ProtoUserSign)));

      public static pb::MessageParser<ProtoUserSign> Parser { get { return _parser; } }

    private int dayCount_;
    public int DayCount {
      get { return dayCount_; }
      set {
        dayCount_ = value;
      }
    }

    /// <summary>
    /// Tag 18 is field 2 with wire type 2, the same tag value ItemInfo uses for Name. Tags are only
    /// interpreted within their own message, so this causes no clash.
    /// </summary>
    private static readonly pb::FieldCodec<global::ETHotfix.ItemInfo> _repeated_itemRewards_codec
        = pb::FieldCodec.ForMessage(18, global::ETHotfix.ItemInfo.Parser);
    private pbc::RepeatedField<global::ETHotfix.ItemInfo> itemRewards_ = new pbc::RepeatedField<global::ETHotfix.ItemInfo>();
    public pbc::RepeatedField<global::ETHotfix.ItemInfo> ItemRewards {
      get { return itemRewards_; }
      set {
        itemRewards_ = value;
      }
    }

    /// <summary>
    /// For example, DayCount = 3 and one 4-byte item write 2 bytes for the day plus 6 bytes for the
    /// list entry, 8 in total.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (DayCount != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(DayCount);
      }
      itemRewards_.WriteTo(output, _repeated_itemRewards_codec);
    }

    public int CalculateSize() {
      int size = 0;
      if (DayCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DayCount);
      }
      size += itemRewards_.CalculateSize(_repeated_itemRewards_codec);
      return size;
    }

    /// <summary>
    /// Resets DayCount and hands the old items back to the pool, so a reused instance never mixes
    /// rewards from two parses.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      dayCount_ = 0;
      for (int i = 0; i < itemRewards_.Count; i++) {
        MessagePool.Instance.Recycle(itemRewards_[i]);
      }
      itemRewards_.Clear();
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            DayCount = input.ReadInt32();
            break;
          }
          case 18: {
            // Each occurrence of tag 18 appends one pooled ItemInfo. Input with no items leaves
            // the list empty.
            itemRewards_.AddEntriesFrom(input, _repeated_itemRewards_codec);
            break;
          }
        }
      }
    }

    }
  #endregion
}

#pragma warning restore 1591, 0612
#endregion
