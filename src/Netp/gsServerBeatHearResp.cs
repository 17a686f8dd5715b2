/*
 * Defines four Protocol Buffers message classes, each keeping its fields in private backing values
 * behind properties and converting them to and from the protobuf binary format:
 * gsServerBeatHearResp, DailiInfo, ToGameGetPlayerInfo and LobbyBeatHeartReq. CalculateSize
 * predicts the byte count that WriteTo emits, and both skip any field still at its default (zero,
 * empty string or empty list), writing the rest in ascending field-number order. Reading goes
 * through the static Parser, which creates a fresh instance and fills it with
 * MergeFrom(CodedInputStream), a loop that dispatches on each tag. Each Descriptor is looked up by
 * position in GameProtoReflection's descriptor, so the indices 6 to 9 must match the order of
 * message types there. Equality, hashing, copying, merging, writing and reading each list the same
 * fields, so adding a field means touching every one of these methods.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
namespace Netp {
  /// <summary>
  /// Server回应 心跳响应
  /// </summary>
  public sealed class gsServerBeatHearResp : pb::IMessage<gsServerBeatHearResp> {
    /// <summary>
    /// Shared by every parse through Parser; its factory hands each parse a new instance with all
    /// fields at their defaults, which MergeFrom then fills.
    /// </summary>
    private static readonly pb::MessageParser<gsServerBeatHearResp> _parser = new pb::MessageParser<gsServerBeatHearResp>(() => new gsServerBeatHearResp());

    /// <summary>Field number for the "ISeqCount" field.</summary>
    public const int ISeqCountFieldNumber = 1;
    /// <summary>
    /// Field 1, a varint on the wire; 0 is the default and is never written, so a received 0 and an
    /// absent field look the same to a reader.
    /// </summary>
    private long iSeqCount_;

    /// <summary>Field number for the "IServerTimeMS" field.</summary>
    public const int IServerTimeMSFieldNumber = 2;
    private long iServerTimeMS_;

    /// <summary>Field number for the "SState" field.</summary>
    public const int SStateFieldNumber = 3;
    /// <summary>
    /// Starts as an empty string, not null, so the Length checks in GetHashCode, WriteTo,
    /// CalculateSize and MergeFrom never meet null; the SState setter keeps that rule by rejecting
    /// null.
    /// </summary>
    private string sState_ = "";

    /// <summary>
    /// Leaves both longs at 0 and SState at the empty string, the state every default-skipping
    /// check below compares against.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public gsServerBeatHearResp() {
    }

    /// <summary>
    /// Copy constructor behind Clone; copying the string reference is enough because strings are
    /// immutable, so later changes to either message never reach the other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public gsServerBeatHearResp(gsServerBeatHearResp other) : this() {
      iSeqCount_ = other.iSeqCount_;
      iServerTimeMS_ = other.iServerTimeMS_;
      sState_ = other.sState_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<gsServerBeatHearResp> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the descriptor up by position, so index 6 must stay in step with where this message
      // sits in GameProtoReflection's list of message types; reordering that list without changing
      // the index would bind the wrong descriptor.
      get { return global::Netp.GameProtoReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public gsServerBeatHearResp Clone() {
      return new gsServerBeatHearResp(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long ISeqCount {
      get { return iSeqCount_; }
      set {
        iSeqCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long IServerTimeMS {
      get { return iServerTimeMS_; }
      set {
        iServerTimeMS_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SState {
      get { return sState_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, which keeps the empty string as the
        // only "unset" value.
        sState_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // A null or an object of another type becomes null through "as", and the typed overload
      // answers that with false.
      return Equals(other as gsServerBeatHearResp);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(gsServerBeatHearResp other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared by value; the string comparison is ordinal, so messages whose SState
      // differs only in letter case are unequal.
      if (ISeqCount != other.ISeqCount) return false;
      if (IServerTimeMS != other.IServerTimeMS) return false;
      if (SState != other.SState) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields, so every all-default message hashes to 1,
      // in line with Equals treating such messages as equal; XOR ignores order, so swapping equal
      // values between the two long fields leaves the hash unchanged.
      int hash = 1;
      if (ISeqCount != 0L) hash ^= ISeqCount.GetHashCode();
      if (IServerTimeMS != 0L) hash ^= IServerTimeMS.GetHashCode();
      if (SState.Length != 0) hash ^= SState.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Returns a JSON rendering meant for logs and debugging rather than for parsing back.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1 shifted left by three with wire type 0 (varint); defaults are skipped
      // here, so CalculateSize must apply exactly the same conditions or the predicted size will
      // be wrong.
      if (ISeqCount != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(ISeqCount);
      }
      if (IServerTimeMS != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(IServerTimeMS);
      }
      // Tag 26 is field 3 with wire type 2 (length-delimited): WriteString puts the UTF-8 byte
      // length first, then the bytes.
      if (SState.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(SState);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ISeqCount != 0L) {
        // One byte for the tag, since field numbers up to 15 fit a single-byte tag, plus the
        // varint length; ISeqCount = 300 needs 2 varint bytes, giving 3, while any negative int64
        // needs 10, giving 11.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ISeqCount);
      }
      if (IServerTimeMS != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(IServerTimeMS);
      }
      if (SState.Length != 0) {
        // For SState = "ok" this adds 1 tag byte + 1 length byte + 2 UTF-8 bytes = 4.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SState);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(gsServerBeatHearResp other) {
      // Merging from null leaves this message unchanged instead of throwing.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so a merge can never reset a field back to 0 or the
      // empty string; clearing one takes a direct assignment.
      if (other.ISeqCount != 0L) {
        ISeqCount = other.ISeqCount;
      }
      if (other.IServerTimeMS != 0L) {
        IServerTimeMS = other.IServerTimeMS;
      }
      if (other.SState.Length != 0) {
        SState = other.SState;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; fields may arrive in any
      // order, and when one repeats, the last value read wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags, including a known field number with an unexpected wire type, are
            // skipped and not kept anywhere, so writing this message out again leaves them out.
            input.SkipLastField();
            break;
          case 8: {
            ISeqCount = input.ReadInt64();
            break;
          }
          case 16: {
            IServerTimeMS = input.ReadInt64();
            break;
          }
          case 26: {
            SState = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 内层微服务器信息 DailiInfo
  /// </summary>
  public sealed class DailiInfo : pb::IMessage<DailiInfo> {
    /// <summary>
    /// Same parsing entry point as the other messages: a new, empty DailiInfo per parse.
    /// </summary>
    private static readonly pb::MessageParser<DailiInfo> _parser = new pb::MessageParser<DailiInfo>(() => new DailiInfo());

    /// <summary>Field number for the "Title1" field.</summary>
    public const int Title1FieldNumber = 1;
    /// <summary>
    /// Codec for the repeated Title1 strings; 10 is field 1 with wire type 2, and each element is
    /// written as its own tag-plus-string record.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_title1_codec
        = pb::FieldCodec.ForString(10);
    /// <summary>
    /// Readonly and exposed through a getter with no setter, so callers change the list in place;
    /// it is never null and starts empty.
    /// </summary>
    private readonly pbc::RepeatedField<string> title1_ = new pbc::RepeatedField<string>();

    /// <summary>Field number for the "Title2" field.</summary>
    public const int Title2FieldNumber = 2;
    private string title2_ = "";

    /// <summary>Field number for the "Title2Val" field.</summary>
    public const int Title2ValFieldNumber = 3;
    private string title2Val_ = "";

    /// <summary>Field number for the "Title3" field.</summary>
    public const int Title3FieldNumber = 4;
    private string title3_ = "";

    /// <summary>Field number for the "RegionDaili" field.</summary>
    public const int RegionDailiFieldNumber = 5;
    /// <summary>
    /// 42 is field 5 with wire type 2, the tag every RegionDaili element carries on the wire.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_regionDaili_codec
        = pb::FieldCodec.ForString(42);
    private readonly pbc::RepeatedField<string> regionDaili_ = new pbc::RepeatedField<string>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DailiInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DailiInfo(DailiInfo other) : this() {
      // Both lists are cloned rather than shared, so adding to or removing from the copy's lists
      // leaves the original's lists alone.
      title1_ = other.title1_.Clone();
      title2_ = other.title2_;
      title2Val_ = other.title2Val_;
      title3_ = other.title3_;
      regionDaili_ = other.regionDaili_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DailiInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 7, one past gsServerBeatHearResp's 6; it must match this message's position in
      // GameProtoReflection's descriptor.
      get { return global::Netp.GameProtoReflection.Descriptor.MessageTypes[7]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DailiInfo Clone() {
      return new DailiInfo(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<string> Title1 {
      get { return title1_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Title2 {
      get { return title2_; }
      set {
        title2_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Title2Val {
      get { return title2Val_; }
      set {
        title2Val_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Title3 {
      get { return title3_; }
      set {
        title3_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<string> RegionDaili {
      get { return regionDaili_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as DailiInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DailiInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField.Equals compares element by element in order, so the same strings in a
      // different order make the messages unequal.
      if(!title1_.Equals(other.title1_)) return false;
      if (Title2 != other.Title2) return false;
      if (Title2Val != other.Title2Val) return false;
      if (Title3 != other.Title3) return false;
      if(!regionDaili_.Equals(other.regionDaili_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // List hashes are mixed in without a default check; they are computed from the elements, so
      // two messages with empty lists still hash alike.
      hash ^= title1_.GetHashCode();
      if (Title2.Length != 0) hash ^= Title2.GetHashCode();
      if (Title2Val.Length != 0) hash ^= Title2Val.GetHashCode();
      if (Title3.Length != 0) hash ^= Title3.GetHashCode();
      hash ^= regionDaili_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes nothing for an empty list and one tag-10 record per element otherwise, which puts
      // all Title1 entries ahead of Title2 in the output.
      title1_.WriteTo(output, _repeated_title1_codec);
      if (Title2.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Title2);
      }
      if (Title2Val.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Title2Val);
      }
      if (Title3.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(Title3);
      }
      // RegionDaili comes last, keeping ascending field-number order; MergeFrom accepts fields in
      // any order.
      regionDaili_.WriteTo(output, _repeated_regionDaili_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Counts one tag byte, a length prefix and the bytes for each element; Title1 = ["a", "bc"]
      // adds (1+1+1) + (1+1+2) = 7.
      size += title1_.CalculateSize(_repeated_title1_codec);
      if (Title2.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Title2);
      }
      if (Title2Val.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Title2Val);
      }
      if (Title3.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Title3);
      }
      size += regionDaili_.CalculateSize(_repeated_regionDaili_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DailiInfo other) {
      if (other == null) {
        return;
      }
      // Repeated fields are appended, not replaced: merging a message whose Title1 is ["x"] into
      // one holding ["a"] leaves ["a", "x"], while the three single strings follow the
      // overwrite-if-non-empty rule.
      title1_.Add(other.title1_);
      if (other.Title2.Length != 0) {
        Title2 = other.Title2;
      }
      if (other.Title2Val.Length != 0) {
        Title2Val = other.Title2Val;
      }
      if (other.Title3.Length != 0) {
        Title3 = other.Title3;
      }
      regionDaili_.Add(other.regionDaili_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Each tag-10 record carries one string, so this runs once per element and the list
            // grows in wire order.
            title1_.AddEntriesFrom(input, _repeated_title1_codec);
            break;
          }
          case 18: {
            Title2 = input.ReadString();
            break;
          }
          case 26: {
            Title2Val = input.ReadString();
            break;
          }
          case 34: {
            Title3 = input.ReadString();
            break;
          }
          case 42: {
            regionDaili_.AddEntriesFrom(input, _repeated_regionDaili_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message carrying a DeviceID string (field 1) and an int64 AccountID (field 2), with the same
  /// default-is-absent rule as the other messages here.
  /// </summary>
  public sealed class ToGameGetPlayerInfo : pb::IMessage<ToGameGetPlayerInfo> {
    private static readonly pb::MessageParser<ToGameGetPlayerInfo> _parser = new pb::MessageParser<ToGameGetPlayerInfo>(() => new ToGameGetPlayerInfo());

    /// <summary>Field number for the "DeviceID" field.</summary>
    public const int DeviceIDFieldNumber = 1;
    private string deviceID_ = "";

    /// <summary>Field number for the "AccountID" field.</summary>
    public const int AccountIDFieldNumber = 2;
    private long accountID_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ToGameGetPlayerInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ToGameGetPlayerInfo(ToGameGetPlayerInfo other) : this() {
      deviceID_ = other.deviceID_;
      accountID_ = other.accountID_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ToGameGetPlayerInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 8 in GameProtoReflection's message list; keep it aligned with that list's order.
      get { return global::Netp.GameProtoReflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ToGameGetPlayerInfo Clone() {
      return new ToGameGetPlayerInfo(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DeviceID {
      get { return deviceID_; }
      set {
        deviceID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long AccountID {
      get { return accountID_; }
      set {
        accountID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ToGameGetPlayerInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ToGameGetPlayerInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (DeviceID != other.DeviceID) return false;
      if (AccountID != other.AccountID) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Same scheme as the other messages: start at 1 and XOR in only non-default fields.
      if (DeviceID.Length != 0) hash ^= DeviceID.GetHashCode();
      if (AccountID != 0L) hash ^= AccountID.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 is field 1 with wire type 2, and tag 16 below is field 2 as a varint; both must
      // agree with the cases in MergeFrom(CodedInputStream).
      if (DeviceID.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(DeviceID);
      }
      if (AccountID != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(AccountID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (DeviceID.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DeviceID);
      }
      if (AccountID != 0L) {
        // AccountID values from 0 to 127 take one varint byte, so AccountID = 5 adds 2 bytes
        // including the tag.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(AccountID);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ToGameGetPlayerInfo other) {
      if (other == null) {
        return;
      }
      if (other.DeviceID.Length != 0) {
        DeviceID = other.DeviceID;
      }
      if (other.AccountID != 0L) {
        AccountID = other.AccountID;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // A DeviceID arriving with any other wire type has a different tag, reaches the default
          // branch and is skipped, leaving DeviceID at its current value.
          case 10: {
            DeviceID = input.ReadString();
            break;
          }
          case 16: {
            AccountID = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 心跳
  /// </summary>
  public sealed class LobbyBeatHeartReq : pb::IMessage<LobbyBeatHeartReq> {
    /// <summary>
    /// Parsing entry point for LobbyBeatHeartReq, handing out a fresh instance per parse.
    /// </summary>
    private static readonly pb::MessageParser<LobbyBeatHeartReq> _parser = new pb::MessageParser<LobbyBeatHeartReq>(() => new LobbyBeatHeartReq());

    /// <summary>Field number for the "ISeqCount" field.</summary>
    public const int ISeqCountFieldNumber = 1;
    /// <summary>
    /// Fields 1, 2, 5 and 6 are int64 varints; fields 3 and 4 are strings that start empty and
    /// never hold null.
    /// </summary>
    private long iSeqCount_;

    /// <summary>Field number for the "IClientTimeMS" field.</summary>
    public const int IClientTimeMSFieldNumber = 2;
    private long iClientTimeMS_;

    /// <summary>Field number for the "SState" field.</summary>
    public const int SStateFieldNumber = 3;
    private string sState_ = "";

    /// <summary>Field number for the "DeviceID" field.</summary>
    public const int DeviceIDFieldNumber = 4;
    private string deviceID_ = "";

    /// <summary>Field number for the "AccountID" field.</summary>
    public const int AccountIDFieldNumber = 5;
    private long accountID_;

    /// <summary>Field number for the "PlayerID" field.</summary>
    public const int PlayerIDFieldNumber = 6;
    private long playerID_;

    /// <summary>Field number for the "ClientVer" field.</summary>
    public const int ClientVerFieldNumber = 7;
    /// <summary>
    /// Field 7, the only 32-bit field among these messages, written with WriteInt32 and read with
    /// ReadInt32.
    /// </summary>
    private int clientVer_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LobbyBeatHeartReq() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LobbyBeatHeartReq(LobbyBeatHeartReq other) : this() {
      iSeqCount_ = other.iSeqCount_;
      iClientTimeMS_ = other.iClientTimeMS_;
      sState_ = other.sState_;
      deviceID_ = other.deviceID_;
      accountID_ = other.accountID_;
      playerID_ = other.playerID_;
      clientVer_ = other.clientVer_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<LobbyBeatHeartReq> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 9; like the other Descriptor lookups, it depends on the order of message types in
      // GameProtoReflection.
      get { return global::Netp.GameProtoReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LobbyBeatHeartReq Clone() {
      return new LobbyBeatHeartReq(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long ISeqCount {
      get { return iSeqCount_; }
      set {
        iSeqCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long IClientTimeMS {
      get { return iClientTimeMS_; }
      set {
        iClientTimeMS_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SState {
      get { return sState_; }
      set {
        sState_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DeviceID {
      get { return deviceID_; }
      set {
        deviceID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long AccountID {
      get { return accountID_; }
      set {
        accountID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long PlayerID {
      get { return playerID_; }
      set {
        playerID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ClientVer {
      get { return clientVer_; }
      set {
        clientVer_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as LobbyBeatHeartReq);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(LobbyBeatHeartReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ISeqCount != other.ISeqCount) return false;
      if (IClientTimeMS != other.IClientTimeMS) return false;
      if (SState != other.SState) return false;
      if (DeviceID != other.DeviceID) return false;
      if (AccountID != other.AccountID) return false;
      if (PlayerID != other.PlayerID) return false;
      if (ClientVer != other.ClientVer) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // XORs in each of the seven fields only when it is non-default, so an all-default request
      // hashes to 1.
      int hash = 1;
      if (ISeqCount != 0L) hash ^= ISeqCount.GetHashCode();
      if (IClientTimeMS != 0L) hash ^= IClientTimeMS.GetHashCode();
      if (SState.Length != 0) hash ^= SState.GetHashCode();
      if (DeviceID.Length != 0) hash ^= DeviceID.GetHashCode();
      if (AccountID != 0L) hash ^= AccountID.GetHashCode();
      if (PlayerID != 0L) hash ^= PlayerID.GetHashCode();
      if (ClientVer != 0) hash ^= ClientVer.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields 1 to 7 go out as tags 8, 16, 26, 34, 40, 48 and 56, each field number times eight
      // plus the wire type (0 for the integers, 2 for the strings).
      if (ISeqCount != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(ISeqCount);
      }
      if (IClientTimeMS != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(IClientTimeMS);
      }
      if (SState.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(SState);
      }
      if (DeviceID.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(DeviceID);
      }
      if (AccountID != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(AccountID);
      }
      if (PlayerID != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(PlayerID);
      }
      // A negative ClientVer is sign-extended to 64 bits on the wire, so it costs 10 varint bytes,
      // the same as a negative int64; ComputeInt32Size counts it the same way.
      if (ClientVer != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(ClientVer);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ISeqCount != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ISeqCount);
      }
      if (IClientTimeMS != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(IClientTimeMS);
      }
      if (SState.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SState);
      }
      if (DeviceID.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DeviceID);
      }
      if (AccountID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(AccountID);
      }
      if (PlayerID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(PlayerID);
      }
      if (ClientVer != 0) {
        // For ClientVer = 1 this adds 1 tag byte + 1 varint byte = 2.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientVer);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(LobbyBeatHeartReq other) {
      if (other == null) {
        return;
      }
      // As in the other messages, defaults in other never overwrite values already set here, and
      // each string is copied by reference.
      if (other.ISeqCount != 0L) {
        ISeqCount = other.ISeqCount;
      }
      if (other.IClientTimeMS != 0L) {
        IClientTimeMS = other.IClientTimeMS;
      }
      if (other.SState.Length != 0) {
        SState = other.SState;
      }
      if (other.DeviceID.Length != 0) {
        DeviceID = other.DeviceID;
      }
      if (other.AccountID != 0L) {
        AccountID = other.AccountID;
      }
      if (other.PlayerID != 0L) {
        PlayerID = other.PlayerID;
      }
      if (other.ClientVer != 0) {
        ClientVer = other.ClientVer;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The case values must stay aligned with the tags in WriteTo; a mismatch would send a field
      // to the default branch, where it is skipped instead of stored.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ISeqCount = input.ReadInt64();
            break;
          }
          case 16: {
            IClientTimeMS = input.ReadInt64();
            break;
          }
          case 26: {
            SState = input.ReadString();
            break;
          }
          case 34: {
            DeviceID = input.ReadString();
            break;
          }
          case 40: {
            AccountID = input.ReadInt64();
            break;
          }
          case 48: {
            PlayerID = input.ReadInt64();
            break;
          }
          case 56: {
            // ReadInt32 reads a varint and keeps its low 32 bits, so a 10-byte negative value
            // written by WriteInt32 comes back as the same int.
            ClientVer = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
#endregion Messages

#endregion Designer generated code
