/*
 * Defines four protobuf message types: LobbyBeatHeartResp, GameBeatHeartReq, GameBeatHeartResp and
 * the single-field PlayerInfo. Each one implements IMessage with a static parser, value equality,
 * a hash, size calculation, a binary writer and two merge paths. Each response type embeds its
 * matching request type as field 1, and that nested message is cloned, compared and merged
 * recursively. CalculateSize and WriteTo must agree field by field. Parsing goes through the
 * static Parser, which builds an empty instance and fills it with MergeFrom(CodedInputStream).
 * Zero scalars, empty strings and a null nested message are never written, so they read back as
 * defaults.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Netp {

  /// <summary>
  /// Holds a nested LobbyBeatHeartReq at field 1 and an int64 at field 2. An unset message has a
  /// null Req and zero time, and it serializes to zero bytes.
  /// </summary>
  public sealed class LobbyBeatHeartResp : pb::IMessage<LobbyBeatHeartResp> {
    /// <summary>
    /// The parser is static and shared, but its factory makes a fresh empty instance for every
    /// parse, so parsed results never share state.
    /// </summary>
    private static readonly pb::MessageParser<LobbyBeatHeartResp> _parser = new pb::MessageParser<LobbyBeatHeartResp>(() => new LobbyBeatHeartResp());
    public static pb::MessageParser<LobbyBeatHeartResp> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 10 selects this type from the reflection descriptor's message list. It must match
      // this type's position there, or reflection and JSON formatting would describe a different
      // message.
      get { return global::Netp.GameProtoReflection.Descriptor.MessageTypes[10]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LobbyBeatHeartResp() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LobbyBeatHeartResp(LobbyBeatHeartResp other) : this() {
      // The nested request is cloned, not shared, so later edits to the copy's Req never reach the
      // source. A null Req stays null.
      Req = other.req_ != null ? other.Req.Clone() : null;
      iServerTimeMS_ = other.iServerTimeMS_;
    }

    public LobbyBeatHeartResp Clone() {
      return new LobbyBeatHeartResp(this);
    }

    /// <summary>Field number for the "req" field.</summary>
    public const int ReqFieldNumber = 1;
    /// <summary>
    /// Null here means field 1 is absent. WriteTo, CalculateSize and GetHashCode then skip it, and
    /// Equals treats it as equal only to another null.
    /// </summary>
    private global::Netp.LobbyBeatHeartReq req_;
    public global::Netp.LobbyBeatHeartReq Req {
      get { return req_; }
      set {
        // Unlike the string setters in this namespace, this setter accepts null, and null clears
        // the field.
        req_ = value;
      }
    }

    /// <summary>Field number for the "iServerTimeMS" field.</summary>
    public const int IServerTimeMSFieldNumber = 2;
    private long iServerTimeMS_;
    public long IServerTimeMS {
      get { return iServerTimeMS_; }
      set {
        iServerTimeMS_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The `as` cast yields null for any other type, and the typed overload then returns false.
      return Equals(other as LobbyBeatHeartResp);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(LobbyBeatHeartResp other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals counts two null Reqs as equal and one null as unequal before it calls the
      // nested Equals, so there is no null dereference.
      if (!object.Equals(Req, other.Req)) return false;
      if (IServerTimeMS != other.IServerTimeMS) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // The hash starts at 1 and XORs in only non-default fields. An empty message therefore
      // hashes to 1, which stays consistent with Equals, where default fields compare equal.
      int hash = 1;
      if (req_ != null) hash ^= Req.GetHashCode();
      if (IServerTimeMS != 0L) hash ^= IServerTimeMS.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces a JSON rendering meant for logs and debugging, not for wire transfer.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (req_ != null) {
        // Tag 10 is (field 1 << 3) | wire type 2, which marks length-delimited data. WriteMessage
        // then writes the nested message's size followed by its bytes.
        output.WriteRawTag(10);
        output.WriteMessage(Req);
      }
      if (IServerTimeMS != 0L) {
        // Tag 16 is (field 2 << 3) | wire type 0, a varint. Zero is skipped, and a reader sees the
        // field as unset, which gives the same value.
        output.WriteRawTag(16);
        output.WriteInt64(IServerTimeMS);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (req_ != null) {
        // One byte for the tag plus ComputeMessageSize, which includes the nested length prefix.
        // Every branch here must mirror a branch in WriteTo, or the declared size would disagree
        // with the bytes actually written.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Req);
      }
      if (IServerTimeMS != 0L) {
        // For example, IServerTimeMS = 1000 needs a 2-byte varint, so this adds 3. Any negative
        // int64 takes 10 varint bytes, so it adds 11.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(IServerTimeMS);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(LobbyBeatHeartResp other) {
      // Merging from null leaves this instance unchanged.
      if (other == null) {
        return;
      }
      if (other.req_ != null) {
        // The nested request is merged field by field rather than replaced. Non-default fields
        // already in this Req survive unless the other message sets them.
        if (req_ == null) {
          req_ = new global::Netp.LobbyBeatHeartReq();
        }
        Req.MergeFrom(other.Req);
      }
      // A zero in other cannot be told apart from an unset field, so merging never clears a
      // nonzero value here.
      if (other.IServerTimeMS != 0L) {
        IServerTimeMS = other.IServerTimeMS;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. Each pass consumes exactly
      // one field.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped instead of failing the parse, so input carrying extra
            // fields still reads. This includes a known field number sent with a different wire
            // type, because its tag value differs.
            input.SkipLastField();
            break;
          case 10: {
            // If field 1 appears more than once in the stream, each occurrence merges into the
            // same instance rather than replacing it.
            if (req_ == null) {
              req_ = new global::Netp.LobbyBeatHeartReq();
            }
            input.ReadMessage(req_);
            break;
          }
          case 16: {
            // For scalars, a later occurrence of the field overwrites an earlier one.
            IServerTimeMS = input.ReadInt64();
            break;
          }
        }
      }
    }
  }
  /// <summary>
  /// Carries seven fields: five int64 values (fields 1, 2, 5, 6, 7) and two strings (fields 3, 4).
  /// An all-default instance serializes to zero bytes.
  /// </summary>
  public sealed class GameBeatHeartReq : pb::IMessage<GameBeatHeartReq> {
    private static readonly pb::MessageParser<GameBeatHeartReq> _parser = new pb::MessageParser<GameBeatHeartReq>(() => new GameBeatHeartReq());
    public static pb::MessageParser<GameBeatHeartReq> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::Netp.GameProtoReflection.Descriptor.MessageTypes[11]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GameBeatHeartReq() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GameBeatHeartReq(GameBeatHeartReq other) : this() {
      // Every field is a long or an immutable string, so copying field by field already gives a
      // fully independent copy.
      iSeqCount_ = other.iSeqCount_;
      iClientTimeMS_ = other.iClientTimeMS_;
      sState_ = other.sState_;
      deviceID_ = other.deviceID_;
      accountID_ = other.accountID_;
      playerID_ = other.playerID_;
      diggerID_ = other.diggerID_;
    }

    public GameBeatHeartReq Clone() {
      return new GameBeatHeartReq(this);
    }

    /// <summary>Field number for the "iSeqCount" field.</summary>
    public const int ISeqCountFieldNumber = 1;
    private long iSeqCount_;
    public long ISeqCount {
      get { return iSeqCount_; }
      set {
        iSeqCount_ = value;
      }
    }

    /// <summary>Field number for the "iClientTimeMS" field.</summary>
    public const int IClientTimeMSFieldNumber = 2;
    private long iClientTimeMS_;
    public long IClientTimeMS {
      get { return iClientTimeMS_; }
      set {
        iClientTimeMS_ = value;
      }
    }

    /// <summary>Field number for the "sState" field.</summary>
    public const int SStateFieldNumber = 3;
    /// <summary>
    /// Strings start as "" and the setter rejects null. As a result, the Length checks in WriteTo,
    /// CalculateSize, GetHashCode and MergeFrom never dereference null.
    /// </summary>
    private string sState_ = "";
    public string SState {
      get { return sState_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, so callers must assign "" to clear
        // the field.
        sState_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "DeviceID" field.</summary>
    public const int DeviceIDFieldNumber = 4;
    private string deviceID_ = "";
    public string DeviceID {
      get { return deviceID_; }
      set {
        deviceID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "AccountID" field.</summary>
    public const int AccountIDFieldNumber = 5;
    private long accountID_;
    public long AccountID {
      get { return accountID_; }
      set {
        accountID_ = value;
      }
    }

    /// <summary>Field number for the "PlayerID" field.</summary>
    public const int PlayerIDFieldNumber = 6;
    private long playerID_;
    public long PlayerID {
      get { return playerID_; }
      set {
        playerID_ = value;
      }
    }

    /// <summary>Field number for the "DiggerID" field.</summary>
    public const int DiggerIDFieldNumber = 7;
    private long diggerID_;
    public long DiggerID {
      get { return diggerID_; }
      set {
        diggerID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as GameBeatHeartReq);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(GameBeatHeartReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ISeqCount != other.ISeqCount) return false;
      if (IClientTimeMS != other.IClientTimeMS) return false;
      // C# string != compares by value, ordinal and case-sensitive, not by reference.
      if (SState != other.SState) return false;
      if (DeviceID != other.DeviceID) return false;
      if (AccountID != other.AccountID) return false;
      if (PlayerID != other.PlayerID) return false;
      if (DiggerID != other.DiggerID) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (ISeqCount != 0L) hash ^= ISeqCount.GetHashCode();
      if (IClientTimeMS != 0L) hash ^= IClientTimeMS.GetHashCode();
      // Empty strings are left out of the hash, matching WriteTo, which never emits them.
      if (SState.Length != 0) hash ^= SState.GetHashCode();
      if (DeviceID.Length != 0) hash ^= DeviceID.GetHashCode();
      if (AccountID != 0L) hash ^= AccountID.GetHashCode();
      if (PlayerID != 0L) hash ^= PlayerID.GetHashCode();
      if (DiggerID != 0L) hash ^= DiggerID.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ISeqCount != 0L) {
        // Tag 8 is (field 1 << 3) | wire type 0, a varint.
        output.WriteRawTag(8);
        output.WriteInt64(ISeqCount);
      }
      if (IClientTimeMS != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(IClientTimeMS);
      }
      if (SState.Length != 0) {
        // Tag 26 is (field 3 << 3) | wire type 2. WriteString emits the UTF-8 byte length and then
        // the bytes.
        output.WriteRawTag(26);
        output.WriteString(SState);
      }
      if (DeviceID.Length != 0) {
        // Tag 34 is field 4, length-delimited, encoded the same way as SState.
        output.WriteRawTag(34);
        output.WriteString(DeviceID);
      }
      if (AccountID != 0L) {
        // Tags 40, 48 and 56 below are fields 5, 6 and 7, all varints.
        output.WriteRawTag(40);
        output.WriteInt64(AccountID);
      }
      if (PlayerID != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(PlayerID);
      }
      if (DiggerID != 0L) {
        output.WriteRawTag(56);
        output.WriteInt64(DiggerID);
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
        // For example, SState = "ab" adds 1 tag byte, 1 length byte and 2 data bytes, 4 in total.
        // The length counts UTF-8 bytes, not chars, so non-ASCII text takes more.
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
      if (DiggerID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(DiggerID);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(GameBeatHeartReq other) {
      if (other == null) {
        return;
      }
      if (other.ISeqCount != 0L) {
        ISeqCount = other.ISeqCount;
      }
      if (other.IClientTimeMS != 0L) {
        IClientTimeMS = other.IClientTimeMS;
      }
      // An empty string in other never overwrites a non-empty one here.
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
      if (other.DiggerID != 0L) {
        DiggerID = other.DiggerID;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Skipped fields are dropped, not kept, so re-serializing this message loses them.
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
            // ReadString decodes UTF-8 and assigns through the setter. The result is never null.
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
            DiggerID = input.ReadInt64();
            break;
          }
        }
      }
    }
  }
  /// <summary>
  /// Mirrors LobbyBeatHeartResp but nests a GameBeatHeartReq at field 1 and adds an int64 DataSeqID
  /// at field 3.
  /// </summary>
  public sealed class GameBeatHeartResp : pb::IMessage<GameBeatHeartResp> {
    private static readonly pb::MessageParser<GameBeatHeartResp> _parser = new pb::MessageParser<GameBeatHeartResp>(() => new GameBeatHeartResp());
    public static pb::MessageParser<GameBeatHeartResp> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 12 must match this type's position in the descriptor's message list.
      get { return global::Netp.GameProtoReflection.Descriptor.MessageTypes[12]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GameBeatHeartResp() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GameBeatHeartResp(GameBeatHeartResp other) : this() {
      // The nested request is cloned so the copy and source never share a mutable
      // GameBeatHeartReq. A null Req stays null.
      Req = other.req_ != null ? other.Req.Clone() : null;
      iServerTimeMS_ = other.iServerTimeMS_;
      dataSeqID_ = other.dataSeqID_;
    }

    public GameBeatHeartResp Clone() {
      return new GameBeatHeartResp(this);
    }

    /// <summary>Field number for the "req" field.</summary>
    public const int ReqFieldNumber = 1;
    private global::Netp.GameBeatHeartReq req_;
    public global::Netp.GameBeatHeartReq Req {
      get { return req_; }
      set {
        req_ = value;
      }
    }

    /// <summary>Field number for the "iServerTimeMS" field.</summary>
    public const int IServerTimeMSFieldNumber = 2;
    private long iServerTimeMS_;
    public long IServerTimeMS {
      get { return iServerTimeMS_; }
      set {
        iServerTimeMS_ = value;
      }
    }

    /// <summary>Field number for the "DataSeqID" field.</summary>
    public const int DataSeqIDFieldNumber = 3;
    /// <summary>
    /// Field 3 is a varint. Zero is never written and never overwrites in MergeFrom(other).
    /// </summary>
    private long dataSeqID_;
    public long DataSeqID {
      get { return dataSeqID_; }
      set {
        dataSeqID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as GameBeatHeartResp);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(GameBeatHeartResp other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // A null Req on both sides counts as equal. Otherwise GameBeatHeartReq.Equals compares all
      // seven of its fields.
      if (!object.Equals(Req, other.Req)) return false;
      if (IServerTimeMS != other.IServerTimeMS) return false;
      if (DataSeqID != other.DataSeqID) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Req's hash is itself the XOR of its own non-default fields, starting from 1.
      if (req_ != null) hash ^= Req.GetHashCode();
      if (IServerTimeMS != 0L) hash ^= IServerTimeMS.GetHashCode();
      if (DataSeqID != 0L) hash ^= DataSeqID.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (req_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Req);
      }
      if (IServerTimeMS != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(IServerTimeMS);
      }
      if (DataSeqID != 0L) {
        // Tag 24 is (field 3 << 3) | wire type 0.
        output.WriteRawTag(24);
        output.WriteInt64(DataSeqID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (req_ != null) {
        // ComputeMessageSize calls the nested request's CalculateSize and adds its length-prefix
        // bytes. For example, a Req with only ISeqCount = 5 is 2 bytes, so this adds 1 + 1 + 2 =
        // 4.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Req);
      }
      if (IServerTimeMS != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(IServerTimeMS);
      }
      if (DataSeqID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(DataSeqID);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(GameBeatHeartResp other) {
      if (other == null) {
        return;
      }
      // A nested request is created if needed and then merged. Fields that other leaves at default
      // keep their current values in this Req.
      if (other.req_ != null) {
        if (req_ == null) {
          req_ = new global::Netp.GameBeatHeartReq();
        }
        Req.MergeFrom(other.Req);
      }
      if (other.IServerTimeMS != 0L) {
        IServerTimeMS = other.IServerTimeMS;
      }
      if (other.DataSeqID != 0L) {
        DataSeqID = other.DataSeqID;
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
          case 10: {
            // The existing Req is reused, so a repeated field 1 accumulates into one instance.
            if (req_ == null) {
              req_ = new global::Netp.GameBeatHeartReq();
            }
            input.ReadMessage(req_);
            break;
          }
          case 16: {
            IServerTimeMS = input.ReadInt64();
            break;
          }
          case 24: {
            // A later occurrence of tag 24 overwrites an earlier one.
            DataSeqID = input.ReadInt64();
            break;
          }
        }
      }
    }
  }
  /// <summary>
  /// Wraps a single int64 PlayerID at field 1. Zero means unset, and an unset instance encodes to
  /// zero bytes.
  /// </summary>
  public sealed class PlayerInfo : pb::IMessage<PlayerInfo> {
    private static readonly pb::MessageParser<PlayerInfo> _parser = new pb::MessageParser<PlayerInfo>(() => new PlayerInfo());
    public static pb::MessageParser<PlayerInfo> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 13 must match this type's position in the descriptor's message list.
      get { return global::Netp.GameProtoReflection.Descriptor.MessageTypes[13]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PlayerInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PlayerInfo(PlayerInfo other) : this() {
      // The only field is a long, so this copy is already fully independent.
      playerID_ = other.playerID_;
    }

    public PlayerInfo Clone() {
      return new PlayerInfo(this);
    }

    /// <summary>Field number for the "PlayerID" field.</summary>
    public const int PlayerIDFieldNumber = 1;
    private long playerID_;
    public long PlayerID {
      get { return playerID_; }
      set {
        playerID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as PlayerInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PlayerInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (PlayerID != other.PlayerID) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // For example, PlayerID = 0 leaves the hash at 1, and any other value XORs its long hash
      // into 1.
      if (PlayerID != 0L) hash ^= PlayerID.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (PlayerID != 0L) {
        // For example, PlayerID = 300 writes the bytes 08 AC 02, and CalculateSize gives 1 + 2 = 3
        // to match.
        output.WriteRawTag(8);
        output.WriteInt64(PlayerID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (PlayerID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(PlayerID);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PlayerInfo other) {
      if (other == null) {
        return;
      }
      // A zero PlayerID in other never resets a nonzero one here.
      if (other.PlayerID != 0L) {
        PlayerID = other.PlayerID;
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
          case 8: {
            // A later tag 8 in the stream overwrites an earlier value.
            PlayerID = input.ReadInt64();
            break;
          }
        }
      }
    }
  }
}
