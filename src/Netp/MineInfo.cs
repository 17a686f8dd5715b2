/*
 * Holds one mine record as a protobuf message and converts it to and from the protobuf wire format
 * with Google.Protobuf. Data comes in through MergeFrom(CodedInputStream), which reads tags one by
 * one and sends each to a setter or a list. It goes out through WriteTo, which writes only
 * non-default scalars plus every list element, and CalculateSize mirrors WriteTo byte for byte so
 * a caller can size a buffer before writing. Scalars sit in private fields behind setters, and the
 * three string setters reject null. The eight lists are exposed as mutable RepeatedField instances
 * with no setter, and Clone, Equals and GetHashCode each cover all 28 fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Netp {
#region Messages
/// <summary>
/// Implementing IMessage&lt;MineInfo&gt; lets the library's parser, JSON formatter and stream code
/// handle this type generically.
/// </summary>
public sealed class MineInfo : pb::IMessage<MineInfo> {
  /// <summary>
  /// Shared static parser whose factory makes an empty MineInfo, which the parser then fills
  /// through MergeFrom(CodedInputStream).
  /// </summary>
  private static readonly pb::MessageParser<MineInfo> _parser = new pb::MessageParser<MineInfo>(() => new MineInfo());
  /// <summary>
  /// Each repeated-field codec holds the full wire tag, computed as field number &lt;&lt; 3 | wire
  /// type; 130 = 16 &lt;&lt; 3 | 2 is the length-delimited form, so WriteTo emits the whole int64
  /// list as one packed block.
  /// </summary>
  private static readonly pb::FieldCodec<long> _repeated_diggerIDList_codec
      = pb::FieldCodec.ForInt64(130);
  /// <summary>
  /// 178 = 22 &lt;&lt; 3 | 2: each GetStoneInfo is written as its own length-delimited entry and
  /// read back through GetStoneInfo.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::Netp.GetStoneInfo> _repeated_listDiggerGetHistory_codec
      = pb::FieldCodec.ForMessage(178, global::Netp.GetStoneInfo.Parser);
  /// <summary>
  /// 186 and 194 (fields 23 and 24) use the same per-element message encoding with RankInfo.Parser;
  /// the two rank lists share an element type but stay in separate fields.
  /// </summary>
  private static readonly pb::FieldCodec<global::Netp.RankInfo> _repeated_listRankByGold_codec
      = pb::FieldCodec.ForMessage(186, global::Netp.RankInfo.Parser);
  private static readonly pb::FieldCodec<global::Netp.RankInfo> _repeated_listRankBySpeed_codec
      = pb::FieldCodec.ForMessage(194, global::Netp.RankInfo.Parser);
  /// <summary>
  /// Tags 202, 210, 218 and 226 are fields 25 to 28 in packed form; MergeFrom also accepts their
  /// unpacked varint tags 200, 208, 216 and 224.
  /// </summary>
  private static readonly pb::FieldCodec<long> _repeated_levelDiggerNum_codec
      = pb::FieldCodec.ForInt64(202);
  private static readonly pb::FieldCodec<long> _repeated_levelLowestSpeed_codec
      = pb::FieldCodec.ForInt64(210);
  private static readonly pb::FieldCodec<long> _repeated_levelStoneTotal_codec
      = pb::FieldCodec.ForInt64(218);
  private static readonly pb::FieldCodec<long> _repeated_levelStoneTotal2_codec
      = pb::FieldCodec.ForInt64(226);

  /// <summary>
  /// Field numbers 1 to 15 fit in a one-byte tag, so WriteTo and CalculateSize use one tag byte for
  /// these fields and two for fields 16 and above.
  /// </summary>
  public const int MineIDFieldNumber = 1;
  /// <summary>
  /// Scalar backing fields start at the proto3 default (0 or empty string), and WriteTo,
  /// CalculateSize, GetHashCode and MergeFrom(MineInfo) all treat that default as absent.
  /// </summary>
  private long mineID_;

  public const int NameFieldNumber = 2;
  /// <summary>
  /// Starts as an empty string, not null; with the null-checking setter, this keeps Name.Length
  /// safe to read in the serialisation and hashing code.
  /// </summary>
  private string name_ = "";

  public const int IconFieldNumber = 3;
  private string icon_ = "";

  public const int MapXFieldNumber = 4;
  private long mapX_;

  public const int MapYFieldNumber = 5;
  private long mapY_;

  public const int DescFieldNumber = 6;
  private string desc_ = "";

  public const int OpenTimeStartFieldNumber = 7;
  private long openTimeStart_;

  public const int OpenTimeEndFieldNumber = 8;
  private long openTimeEnd_;

  public const int ChargeTimeStartFieldNumber = 9;
  private long chargeTimeStart_;

  public const int ChargeTimeEndFieldNumber = 10;
  private long chargeTimeEnd_;

  public const int TotalHistoryAddFieldNumber = 11;
  private long totalHistoryAdd_;

  public const int TotalGoldLeftFieldNumber = 12;
  private long totalGoldLeft_;

  public const int ThisTurnGoldAllFieldNumber = 13;
  private long thisTurnGoldAll_;

  public const int ThisTurnGoldLeftFieldNumber = 14;
  private long thisTurnGoldLeft_;

  public const int LastChargeTimeFieldNumber = 15;
  private long lastChargeTime_;

  public const int DiggerIDListFieldNumber = 16;
  /// <summary>
  /// Readonly list created once per instance; callers change its contents through DiggerIDList, and
  /// MergeFrom appends to it instead of replacing it.
  /// </summary>
  private readonly pbc::RepeatedField<long> diggerIDList_ = new pbc::RepeatedField<long>();

  public const int LastDistributeTimeFieldNumber = 17;
  private long lastDistributeTime_;

  public const int MineChargeCircleFieldNumber = 18;
  private long mineChargeCircle_;

  public const int MineChargeGoldNumFieldNumber = 19;
  /// <summary>
  /// The only float field; it is encoded as a fixed 32-bit value, not a varint, so its encoded size
  /// does not depend on the value.
  /// </summary>
  private float mineChargeGoldNum_;

  public const int MineDistributeCircleFieldNumber = 20;
  private long mineDistributeCircle_;

  public const int DataSeqIDFieldNumber = 21;
  private long dataSeqID_;

  public const int ListDiggerGetHistoryFieldNumber = 22;
  private readonly pbc::RepeatedField<global::Netp.GetStoneInfo> listDiggerGetHistory_ = new pbc::RepeatedField<global::Netp.GetStoneInfo>();

  public const int ListRankByGoldFieldNumber = 23;
  private readonly pbc::RepeatedField<global::Netp.RankInfo> listRankByGold_ = new pbc::RepeatedField<global::Netp.RankInfo>();

  public const int ListRankBySpeedFieldNumber = 24;
  private readonly pbc::RepeatedField<global::Netp.RankInfo> listRankBySpeed_ = new pbc::RepeatedField<global::Netp.RankInfo>();

  public const int LevelDiggerNumFieldNumber = 25;
  private readonly pbc::RepeatedField<long> levelDiggerNum_ = new pbc::RepeatedField<long>();

  /// <summary>
  /// 最慢表
  /// </summary>
  public const int LevelLowestSpeedFieldNumber = 26;
  private readonly pbc::RepeatedField<long> levelLowestSpeed_ = new pbc::RepeatedField<long>();

  public const int LevelStoneTotalFieldNumber = 27;
  private readonly pbc::RepeatedField<long> levelStoneTotal_ = new pbc::RepeatedField<long>();

  public const int LevelStoneTotal2FieldNumber = 28;
  private readonly pbc::RepeatedField<long> levelStoneTotal2_ = new pbc::RepeatedField<long>();

  /// <summary>
  /// Leaves every scalar at its default and every list empty; the shared parser starts from this
  /// state before reading fields.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public MineInfo() {
  }

  /// <summary>
  /// Copy constructor behind Clone: scalars and strings are assigned directly (strings are
  /// immutable, so sharing them is harmless), while each list is replaced by its own clone.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public MineInfo(MineInfo other) : this() {
    mineID_ = other.mineID_;
    name_ = other.name_;
    icon_ = other.icon_;
    mapX_ = other.mapX_;
    mapY_ = other.mapY_;
    desc_ = other.desc_;
    openTimeStart_ = other.openTimeStart_;
    openTimeEnd_ = other.openTimeEnd_;
    chargeTimeStart_ = other.chargeTimeStart_;
    chargeTimeEnd_ = other.chargeTimeEnd_;
    totalHistoryAdd_ = other.totalHistoryAdd_;
    totalGoldLeft_ = other.totalGoldLeft_;
    thisTurnGoldAll_ = other.thisTurnGoldAll_;
    thisTurnGoldLeft_ = other.thisTurnGoldLeft_;
    lastChargeTime_ = other.lastChargeTime_;
    // A constructor may still assign a readonly field, so the empty list from the field
    // initialiser is swapped for a clone; adding to or removing from one instance's list then
    // leaves the other's unchanged.
    diggerIDList_ = other.diggerIDList_.Clone();
    lastDistributeTime_ = other.lastDistributeTime_;
    mineChargeCircle_ = other.mineChargeCircle_;
    mineChargeGoldNum_ = other.mineChargeGoldNum_;
    mineDistributeCircle_ = other.mineDistributeCircle_;
    dataSeqID_ = other.dataSeqID_;
    listDiggerGetHistory_ = other.listDiggerGetHistory_.Clone();
    listRankByGold_ = other.listRankByGold_.Clone();
    listRankBySpeed_ = other.listRankBySpeed_.Clone();
    levelDiggerNum_ = other.levelDiggerNum_.Clone();
    levelLowestSpeed_ = other.levelLowestSpeed_.Clone();
    levelStoneTotal_ = other.levelStoneTotal_.Clone();
    levelStoneTotal2_ = other.levelStoneTotal2_.Clone();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public MineInfo Clone() {
    // Returns a separate instance through the copy constructor, so the result is Equals to this
    // one until either is changed.
    return new MineInfo(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<MineInfo> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Looks up this message's descriptor by its position in the message list of the
    // GameProtoReflection file descriptor; that position has to match the order of messages in
    // that descriptor.
    get { return global::Netp.GameProtoReflection.Descriptor.MessageTypes[34]; }
  }

  /// <summary>
  /// Explicit interface member, so IMessage.Descriptor and the static Descriptor return the same
  /// object.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>
  /// Numeric setters accept any value, including negatives, with no range check; only nonzero
  /// values reach the wire.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long MineID {
    get { return mineID_; }
    set {
      mineID_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Name {
    get { return name_; }
    set {
      // CheckNotNull throws ArgumentNullException on null, so Name can be empty but is never null;
      // Equals, GetHashCode and the Length checks depend on that.
      name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Icon {
    get { return icon_; }
    set {
      icon_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long MapX {
    get { return mapX_; }
    set {
      mapX_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long MapY {
    get { return mapY_; }
    set {
      mapY_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Desc {
    get { return desc_; }
    set {
      desc_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long OpenTimeStart {
    get { return openTimeStart_; }
    set {
      openTimeStart_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long OpenTimeEnd {
    get { return openTimeEnd_; }
    set {
      openTimeEnd_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long ChargeTimeStart {
    get { return chargeTimeStart_; }
    set {
      chargeTimeStart_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long ChargeTimeEnd {
    get { return chargeTimeEnd_; }
    set {
      chargeTimeEnd_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long TotalHistoryAdd {
    get { return totalHistoryAdd_; }
    set {
      totalHistoryAdd_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long TotalGoldLeft {
    get { return totalGoldLeft_; }
    set {
      totalGoldLeft_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long ThisTurnGoldAll {
    get { return thisTurnGoldAll_; }
    set {
      thisTurnGoldAll_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long ThisTurnGoldLeft {
    get { return thisTurnGoldLeft_; }
    set {
      thisTurnGoldLeft_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long LastChargeTime {
    get { return lastChargeTime_; }
    set {
      lastChargeTime_ = value;
    }
  }

  /// <summary>
  /// Get-only: the list object itself cannot be swapped, only its contents changed, so a reference
  /// a caller keeps stays tied to this message.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<long> DiggerIDList {
    get { return diggerIDList_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long LastDistributeTime {
    get { return lastDistributeTime_; }
    set {
      lastDistributeTime_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long MineChargeCircle {
    get { return mineChargeCircle_; }
    set {
      mineChargeCircle_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float MineChargeGoldNum {
    get { return mineChargeGoldNum_; }
    set {
      mineChargeGoldNum_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long MineDistributeCircle {
    get { return mineDistributeCircle_; }
    set {
      mineDistributeCircle_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long DataSeqID {
    get { return dataSeqID_; }
    set {
      dataSeqID_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::Netp.GetStoneInfo> ListDiggerGetHistory {
    get { return listDiggerGetHistory_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::Netp.RankInfo> ListRankByGold {
    get { return listRankByGold_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::Netp.RankInfo> ListRankBySpeed {
    get { return listRankBySpeed_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<long> LevelDiggerNum {
    get { return levelDiggerNum_; }
  }

  /// <summary>
  /// 最慢表
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<long> LevelLowestSpeed {
    get { return levelLowestSpeed_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<long> LevelStoneTotal {
    get { return levelStoneTotal_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<long> LevelStoneTotal2 {
    get { return levelStoneTotal2_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // Any object that is not a MineInfo, null included, becomes null after the as-cast and so
    // compares unequal.
    return Equals(other as MineInfo);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(MineInfo other) {
    // Null never equals an instance, and the reference check lets a self-comparison skip the
    // field-by-field walk.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (MineID != other.MineID) return false;
    // String != compares by value, so two distinct string objects with the same text count as
    // equal.
    if (Name != other.Name) return false;
    if (Icon != other.Icon) return false;
    if (MapX != other.MapX) return false;
    if (MapY != other.MapY) return false;
    if (Desc != other.Desc) return false;
    if (OpenTimeStart != other.OpenTimeStart) return false;
    if (OpenTimeEnd != other.OpenTimeEnd) return false;
    if (ChargeTimeStart != other.ChargeTimeStart) return false;
    if (ChargeTimeEnd != other.ChargeTimeEnd) return false;
    if (TotalHistoryAdd != other.TotalHistoryAdd) return false;
    if (TotalGoldLeft != other.TotalGoldLeft) return false;
    if (ThisTurnGoldAll != other.ThisTurnGoldAll) return false;
    if (ThisTurnGoldLeft != other.ThisTurnGoldLeft) return false;
    if (LastChargeTime != other.LastChargeTime) return false;
    // RepeatedField equality compares counts and then elements in order, so the same IDs in a
    // different order make the messages unequal.
    if(!diggerIDList_.Equals(other.diggerIDList_)) return false;
    if (LastDistributeTime != other.LastDistributeTime) return false;
    if (MineChargeCircle != other.MineChargeCircle) return false;
    if (MineChargeGoldNum != other.MineChargeGoldNum) return false;
    if (MineDistributeCircle != other.MineDistributeCircle) return false;
    if (DataSeqID != other.DataSeqID) return false;
    if(!listDiggerGetHistory_.Equals(other.listDiggerGetHistory_)) return false;
    if(!listRankByGold_.Equals(other.listRankByGold_)) return false;
    if(!listRankBySpeed_.Equals(other.listRankBySpeed_)) return false;
    if(!levelDiggerNum_.Equals(other.levelDiggerNum_)) return false;
    if(!levelLowestSpeed_.Equals(other.levelLowestSpeed_)) return false;
    if(!levelStoneTotal_.Equals(other.levelStoneTotal_)) return false;
    if(!levelStoneTotal2_.Equals(other.levelStoneTotal2_)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each scalar that is not at its default, while lists are
    // mixed in unconditionally; for example, a message with only MineID = 5 set hashes to 1 ^
    // 5L.GetHashCode() ^ the hashes of the eight empty lists, and messages that are Equals produce
    // the same hash.
    int hash = 1;
    if (MineID != 0L) hash ^= MineID.GetHashCode();
    if (Name.Length != 0) hash ^= Name.GetHashCode();
    if (Icon.Length != 0) hash ^= Icon.GetHashCode();
    if (MapX != 0L) hash ^= MapX.GetHashCode();
    if (MapY != 0L) hash ^= MapY.GetHashCode();
    if (Desc.Length != 0) hash ^= Desc.GetHashCode();
    if (OpenTimeStart != 0L) hash ^= OpenTimeStart.GetHashCode();
    if (OpenTimeEnd != 0L) hash ^= OpenTimeEnd.GetHashCode();
    if (ChargeTimeStart != 0L) hash ^= ChargeTimeStart.GetHashCode();
    if (ChargeTimeEnd != 0L) hash ^= ChargeTimeEnd.GetHashCode();
    if (TotalHistoryAdd != 0L) hash ^= TotalHistoryAdd.GetHashCode();
    if (TotalGoldLeft != 0L) hash ^= TotalGoldLeft.GetHashCode();
    if (ThisTurnGoldAll != 0L) hash ^= ThisTurnGoldAll.GetHashCode();
    if (ThisTurnGoldLeft != 0L) hash ^= ThisTurnGoldLeft.GetHashCode();
    if (LastChargeTime != 0L) hash ^= LastChargeTime.GetHashCode();
    hash ^= diggerIDList_.GetHashCode();
    if (LastDistributeTime != 0L) hash ^= LastDistributeTime.GetHashCode();
    if (MineChargeCircle != 0L) hash ^= MineChargeCircle.GetHashCode();
    if (MineChargeGoldNum != 0F) hash ^= MineChargeGoldNum.GetHashCode();
    if (MineDistributeCircle != 0L) hash ^= MineDistributeCircle.GetHashCode();
    if (DataSeqID != 0L) hash ^= DataSeqID.GetHashCode();
    hash ^= listDiggerGetHistory_.GetHashCode();
    hash ^= listRankByGold_.GetHashCode();
    hash ^= listRankBySpeed_.GetHashCode();
    hash ^= levelDiggerNum_.GetHashCode();
    hash ^= levelLowestSpeed_.GetHashCode();
    hash ^= levelStoneTotal_.GetHashCode();
    hash ^= levelStoneTotal2_.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Renders the message as JSON text through JsonFormatter.ToDiagnosticString, so logging a
    // MineInfo shows its field values.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Fields are written in ascending field-number order and skipped at their default, so a new
    // MineInfo writes zero bytes; tag 8 is 1 << 3 | 0, field 1 as a varint.
    if (MineID != 0L) {
      output.WriteRawTag(8);
      output.WriteInt64(MineID);
    }
    if (Name.Length != 0) {
      // 18 = 2 << 3 | 2: strings are length-delimited, written as a length prefix followed by
      // UTF-8 bytes.
      output.WriteRawTag(18);
      output.WriteString(Name);
    }
    if (Icon.Length != 0) {
      output.WriteRawTag(26);
      output.WriteString(Icon);
    }
    if (MapX != 0L) {
      output.WriteRawTag(32);
      output.WriteInt64(MapX);
    }
    if (MapY != 0L) {
      output.WriteRawTag(40);
      output.WriteInt64(MapY);
    }
    if (Desc.Length != 0) {
      output.WriteRawTag(50);
      output.WriteString(Desc);
    }
    if (OpenTimeStart != 0L) {
      output.WriteRawTag(56);
      output.WriteInt64(OpenTimeStart);
    }
    if (OpenTimeEnd != 0L) {
      output.WriteRawTag(64);
      output.WriteInt64(OpenTimeEnd);
    }
    if (ChargeTimeStart != 0L) {
      output.WriteRawTag(72);
      output.WriteInt64(ChargeTimeStart);
    }
    if (ChargeTimeEnd != 0L) {
      output.WriteRawTag(80);
      output.WriteInt64(ChargeTimeEnd);
    }
    if (TotalHistoryAdd != 0L) {
      output.WriteRawTag(88);
      output.WriteInt64(TotalHistoryAdd);
    }
    if (TotalGoldLeft != 0L) {
      output.WriteRawTag(96);
      output.WriteInt64(TotalGoldLeft);
    }
    if (ThisTurnGoldAll != 0L) {
      output.WriteRawTag(104);
      output.WriteInt64(ThisTurnGoldAll);
    }
    if (ThisTurnGoldLeft != 0L) {
      output.WriteRawTag(112);
      output.WriteInt64(ThisTurnGoldLeft);
    }
    if (LastChargeTime != 0L) {
      output.WriteRawTag(120);
      output.WriteInt64(LastChargeTime);
    }
    // The codec supplies the tag and the packing; an empty list writes nothing.
    diggerIDList_.WriteTo(output, _repeated_diggerIDList_codec);
    if (LastDistributeTime != 0L) {
      // Field 17 needs a two-byte tag: 17 << 3 = 136, which as a varint is 0x88 0x01, hence the
      // bytes 136 and 1.
      output.WriteRawTag(136, 1);
      output.WriteInt64(LastDistributeTime);
    }
    if (MineChargeCircle != 0L) {
      output.WriteRawTag(144, 1);
      output.WriteInt64(MineChargeCircle);
    }
    if (MineChargeGoldNum != 0F) {
      // 157 = 19 << 3 | 5; wire type 5 marks a fixed 32-bit value, so WriteFloat emits exactly
      // four bytes after the tag.
      output.WriteRawTag(157, 1);
      output.WriteFloat(MineChargeGoldNum);
    }
    if (MineDistributeCircle != 0L) {
      output.WriteRawTag(160, 1);
      output.WriteInt64(MineDistributeCircle);
    }
    if (DataSeqID != 0L) {
      output.WriteRawTag(168, 1);
      output.WriteInt64(DataSeqID);
    }
    // The message lists follow the last scalar because fields 22 to 28 come after field 21 in
    // number order.
    listDiggerGetHistory_.WriteTo(output, _repeated_listDiggerGetHistory_codec);
    listRankByGold_.WriteTo(output, _repeated_listRankByGold_codec);
    listRankBySpeed_.WriteTo(output, _repeated_listRankBySpeed_codec);
    levelDiggerNum_.WriteTo(output, _repeated_levelDiggerNum_codec);
    levelLowestSpeed_.WriteTo(output, _repeated_levelLowestSpeed_codec);
    levelStoneTotal_.WriteTo(output, _repeated_levelStoneTotal_codec);
    levelStoneTotal2_.WriteTo(output, _repeated_levelStoneTotal2_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Must agree exactly with WriteTo, using the same skip conditions and tag widths; if a write
    // condition or tag changes there, the matching line here has to change as well, or buffers
    // sized from this result will not fit the output.
    int size = 0;
    if (MineID != 0L) {
      // One tag byte plus the varint length of the value; for example MineID = 300 costs 1 + 2 = 3
      // bytes, while a negative int64 costs 1 + 10 because it is sign-extended to ten varint
      // bytes.
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(MineID);
    }
    if (Name.Length != 0) {
      // ComputeStringSize counts the length prefix and the UTF-8 bytes, so a three-character ASCII
      // name costs 1 + 1 + 3 = 5 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
    }
    if (Icon.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Icon);
    }
    if (MapX != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(MapX);
    }
    if (MapY != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(MapY);
    }
    if (Desc.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Desc);
    }
    if (OpenTimeStart != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(OpenTimeStart);
    }
    if (OpenTimeEnd != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(OpenTimeEnd);
    }
    if (ChargeTimeStart != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(ChargeTimeStart);
    }
    if (ChargeTimeEnd != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(ChargeTimeEnd);
    }
    if (TotalHistoryAdd != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(TotalHistoryAdd);
    }
    if (TotalGoldLeft != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(TotalGoldLeft);
    }
    if (ThisTurnGoldAll != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(ThisTurnGoldAll);
    }
    if (ThisTurnGoldLeft != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(ThisTurnGoldLeft);
    }
    if (LastChargeTime != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(LastChargeTime);
    }
    // Delegating to the list keeps this count in step with diggerIDList_.WriteTo, since both use
    // the same codec.
    size += diggerIDList_.CalculateSize(_repeated_diggerIDList_codec);
    if (LastDistributeTime != 0L) {
      // Fields 17 onward pay two tag bytes, matching WriteRawTag(136, 1) and the other two-byte
      // tags in WriteTo.
      size += 2 + pb::CodedOutputStream.ComputeInt64Size(LastDistributeTime);
    }
    if (MineChargeCircle != 0L) {
      size += 2 + pb::CodedOutputStream.ComputeInt64Size(MineChargeCircle);
    }
    if (MineChargeGoldNum != 0F) {
      // Two tag bytes plus the fixed four-byte float, the same for any value that is written.
      size += 2 + 4;
    }
    if (MineDistributeCircle != 0L) {
      size += 2 + pb::CodedOutputStream.ComputeInt64Size(MineDistributeCircle);
    }
    if (DataSeqID != 0L) {
      size += 2 + pb::CodedOutputStream.ComputeInt64Size(DataSeqID);
    }
    // Each list's CalculateSize includes its tags and, for the packed int64 lists, the length
    // prefix, using the codec WriteTo uses.
    size += listDiggerGetHistory_.CalculateSize(_repeated_listDiggerGetHistory_codec);
    size += listRankByGold_.CalculateSize(_repeated_listRankByGold_codec);
    size += listRankBySpeed_.CalculateSize(_repeated_listRankBySpeed_codec);
    size += levelDiggerNum_.CalculateSize(_repeated_levelDiggerNum_codec);
    size += levelLowestSpeed_.CalculateSize(_repeated_levelLowestSpeed_codec);
    size += levelStoneTotal_.CalculateSize(_repeated_levelStoneTotal_codec);
    size += levelStoneTotal2_.CalculateSize(_repeated_levelStoneTotal2_codec);
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(MineInfo other) {
    // Merging null does nothing instead of throwing.
    if (other == null) {
      return;
    }
    // Scalars are copied only when other holds a non-default value, so a merge cannot clear a
    // field back to 0 or an empty string; a reset has to go through the setter directly.
    if (other.MineID != 0L) {
      MineID = other.MineID;
    }
    if (other.Name.Length != 0) {
      Name = other.Name;
    }
    if (other.Icon.Length != 0) {
      Icon = other.Icon;
    }
    if (other.MapX != 0L) {
      MapX = other.MapX;
    }
    if (other.MapY != 0L) {
      MapY = other.MapY;
    }
    if (other.Desc.Length != 0) {
      Desc = other.Desc;
    }
    if (other.OpenTimeStart != 0L) {
      OpenTimeStart = other.OpenTimeStart;
    }
    if (other.OpenTimeEnd != 0L) {
      OpenTimeEnd = other.OpenTimeEnd;
    }
    if (other.ChargeTimeStart != 0L) {
      ChargeTimeStart = other.ChargeTimeStart;
    }
    if (other.ChargeTimeEnd != 0L) {
      ChargeTimeEnd = other.ChargeTimeEnd;
    }
    if (other.TotalHistoryAdd != 0L) {
      TotalHistoryAdd = other.TotalHistoryAdd;
    }
    if (other.TotalGoldLeft != 0L) {
      TotalGoldLeft = other.TotalGoldLeft;
    }
    if (other.ThisTurnGoldAll != 0L) {
      ThisTurnGoldAll = other.ThisTurnGoldAll;
    }
    if (other.ThisTurnGoldLeft != 0L) {
      ThisTurnGoldLeft = other.ThisTurnGoldLeft;
    }
    if (other.LastChargeTime != 0L) {
      LastChargeTime = other.LastChargeTime;
    }
    // Lists are appended, not replaced: merging a message with IDs [1, 2] into one holding [2, 3]
    // leaves [2, 3, 1, 2], duplicates kept.
    diggerIDList_.Add(other.diggerIDList_);
    if (other.LastDistributeTime != 0L) {
      LastDistributeTime = other.LastDistributeTime;
    }
    if (other.MineChargeCircle != 0L) {
      MineChargeCircle = other.MineChargeCircle;
    }
    if (other.MineChargeGoldNum != 0F) {
      MineChargeGoldNum = other.MineChargeGoldNum;
    }
    if (other.MineDistributeCircle != 0L) {
      MineDistributeCircle = other.MineDistributeCircle;
    }
    if (other.DataSeqID != 0L) {
      DataSeqID = other.DataSeqID;
    }
    // The message lists are appended in the same way, so repeated merges of the same source grow
    // the history and rank lists each time.
    listDiggerGetHistory_.Add(other.listDiggerGetHistory_);
    listRankByGold_.Add(other.listRankByGold_);
    listRankBySpeed_.Add(other.listRankBySpeed_);
    levelDiggerNum_.Add(other.levelDiggerNum_);
    levelLowestSpeed_.Add(other.levelLowestSpeed_);
    levelStoneTotal_.Add(other.levelStoneTotal_);
    levelStoneTotal2_.Add(other.levelStoneTotal2_);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
    // loop; a scalar seen more than once keeps its last value, while list entries add up.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Tags not listed below are skipped and discarded, so they do not survive a
          // parse-then-write round trip.
          input.SkipLastField();
          break;
        // Case labels are full tags, not field numbers: 8 is field 1 with wire type 0.
        case 8: {
          MineID = input.ReadInt64();
          break;
        }
        case 18: {
          // ReadString returns a string object and the setter checks it, so Name stays non-null
          // after parsing.
          Name = input.ReadString();
          break;
        }
        case 26: {
          Icon = input.ReadString();
          break;
        }
        case 32: {
          MapX = input.ReadInt64();
          break;
        }
        case 40: {
          MapY = input.ReadInt64();
          break;
        }
        case 50: {
          Desc = input.ReadString();
          break;
        }
        case 56: {
          OpenTimeStart = input.ReadInt64();
          break;
        }
        case 64: {
          OpenTimeEnd = input.ReadInt64();
          break;
        }
        case 72: {
          ChargeTimeStart = input.ReadInt64();
          break;
        }
        case 80: {
          ChargeTimeEnd = input.ReadInt64();
          break;
        }
        case 88: {
          TotalHistoryAdd = input.ReadInt64();
          break;
        }
        case 96: {
          TotalGoldLeft = input.ReadInt64();
          break;
        }
        case 104: {
          ThisTurnGoldAll = input.ReadInt64();
          break;
        }
        case 112: {
          ThisTurnGoldLeft = input.ReadInt64();
          break;
        }
        case 120: {
          LastChargeTime = input.ReadInt64();
          break;
        }
        // Both encodings of field 16 are accepted, 130 packed and 128 one value per tag, and
        // AddEntriesFrom reads either into the same list.
        case 130:
        case 128: {
          diggerIDList_.AddEntriesFrom(input, _repeated_diggerIDList_codec);
          break;
        }
        case 136: {
          LastDistributeTime = input.ReadInt64();
          break;
        }
        case 144: {
          MineChargeCircle = input.ReadInt64();
          break;
        }
        // 157 is field 19 as fixed32; field 19 sent with any other wire type falls to the default
        // branch and is skipped.
        case 157: {
          MineChargeGoldNum = input.ReadFloat();
          break;
        }
        case 160: {
          MineDistributeCircle = input.ReadInt64();
          break;
        }
        case 168: {
          DataSeqID = input.ReadInt64();
          break;
        }
        // Each occurrence of tag 178 carries one GetStoneInfo, appended in the order read.
        case 178: {
          listDiggerGetHistory_.AddEntriesFrom(input, _repeated_listDiggerGetHistory_codec);
          break;
        }
        case 186: {
          listRankByGold_.AddEntriesFrom(input, _repeated_listRankByGold_codec);
          break;
        }
        case 194: {
          listRankBySpeed_.AddEntriesFrom(input, _repeated_listRankBySpeed_codec);
          break;
        }
        // Same packed and unpacked pairing as field 16, here for fields 25 to 28.
        case 202:
        case 200: {
          levelDiggerNum_.AddEntriesFrom(input, _repeated_levelDiggerNum_codec);
          break;
        }
        case 210:
        case 208: {
          levelLowestSpeed_.AddEntriesFrom(input, _repeated_levelLowestSpeed_codec);
          break;
        }
        case 218:
        case 216: {
          levelStoneTotal_.AddEntriesFrom(input, _repeated_levelStoneTotal_codec);
          break;
        }
        case 226:
        case 224: {
          levelStoneTotal2_.AddEntriesFrom(input, _repeated_levelStoneTotal2_codec);
          break;
        }
      }
    }
  }
}

#endregion
}

#endregion Designer generated code
