/*
 * Defines two protobuf message classes for the Google.Protobuf C# runtime. The first is a login
 * response that nests a common header, player info and the login request alongside two strings;
 * the second is an account record of integer, string and three repeated int64 fields. Both follow
 * the same round trip: setters fill private fields, CalculateSize and WriteTo walk the fields in
 * field-number order and skip defaults, and MergeFrom(CodedInputStream) dispatches on each wire
 * tag to refill them. The runtime sizes length prefixes with CalculateSize before WriteTo emits
 * bytes, so the two must agree exactly. Clone, Equals and GetHashCode each read the same field set
 * as serialization.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;


namespace Netp
{
  #region Messages

  /// <summary>
  /// Login response with three optional nested messages and two strings; a null message field or an
  /// empty string counts as unset and is neither written nor hashed.
  /// </summary>
  public sealed class PlayerLoginResp : pb::IMessage<PlayerLoginResp>
  {
  /// <summary>
  /// Shared parser whose factory makes an empty instance per parse; Parser.ParseFrom then fills
  /// that instance through MergeFrom(CodedInputStream).
  /// </summary>
  private static readonly Google.Protobuf.MessageParser<PlayerLoginResp> _parser = new Google.Protobuf.MessageParser<PlayerLoginResp>(() => new PlayerLoginResp());

  /// <summary>Field number for the "Header" field.</summary>
  public const int HeaderFieldNumber = 1;
  /// <summary>
  /// Null until assigned or read from input; WriteTo, CalculateSize and GetHashCode test this field
  /// rather than the property to decide presence.
  /// </summary>
  private gsCommonHeader header_;

  /// <summary>Field number for the "Player" field.</summary>
  public const int PlayerFieldNumber = 2;
  private global::Netp.PlayerInfo player_;

  /// <summary>Field number for the "Req" field.</summary>
  public const int ReqFieldNumber = 3;
  private global::Netp.PlayerLoginReq req_;

  /// <summary>Field number for the "UrlAndroid" field.</summary>
  public const int UrlAndroidFieldNumber = 4;
  /// <summary>
  /// Empty string is the default and means unset: WriteTo skips it and MergeFrom never copies it
  /// over a non-empty value.
  /// </summary>
  private string urlAndroid_ = "";

  /// <summary>Field number for the "Urlios" field.</summary>
  public const int UrliosFieldNumber = 5;
  private string urlios_ = "";

  /// <summary>
  /// Leaves every field at its default: null messages and empty strings.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PlayerLoginResp() {
  }

  /// <summary>
  /// Deep copy: nested messages are cloned so later edits to the copy do not reach the source,
  /// while strings are shared since they are immutable. A null argument throws when its fields are
  /// read.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PlayerLoginResp(PlayerLoginResp other) : this() {
      Header = other.header_ != null ? other.Header.Clone() : null;
      Player = other.player_ != null ? other.Player.Clone() : null;
      Req = other.req_ != null ? other.Req.Clone() : null;
      urlAndroid_ = other.urlAndroid_;
      urlios_ = other.urlios_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static global::Google.Protobuf.MessageParser<PlayerLoginResp> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      // Returns the entry at index 26 of the file descriptor's message list; ToString's JSON
      // output and any reflection over this message go through this descriptor.
      get { return global::Netp.GameProtoReflection.Descriptor.MessageTypes[26]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  global::Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
      get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PlayerLoginResp Clone() {
      return new PlayerLoginResp(this);
  }

  /// <summary>
  /// Accepts null, which clears the field; the instance is stored as given, so caller and message
  /// share the same header object.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public gsCommonHeader Header {
      get { return header_; }
      set {
          header_ = value;
      }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Netp.PlayerInfo Player {
      get { return player_; }
      set {
          player_ = value;
      }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Netp.PlayerLoginReq Req {
      get { return req_; }
      set {
          req_ = value;
      }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string UrlAndroid {
      get { return urlAndroid_; }
      set {
          // CheckNotNull throws ArgumentNullException on null, so the Length tests in GetHashCode,
          // WriteTo and CalculateSize can read this field without a null check.
          urlAndroid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Urlios {
      get { return urlios_; }
      set {
          urlios_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
  }

  /// <summary>
  /// The as cast yields null for any other type, and the typed overload returns false for null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
      return Equals(other as PlayerLoginResp);
  }

  /// <summary>
  /// Nested messages are compared through object.Equals, which is true when both sides are null and
  /// otherwise calls their own Equals, so two responses that both lack a header still match.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(PlayerLoginResp other) {
      if (ReferenceEquals(other, null)) {
          return false;
      }
      if (ReferenceEquals(other, this)) {
          return true;
      }
      if (!object.Equals(Header, other.Header)) return false;
      if (!object.Equals(Player, other.Player)) return false;
      if (!object.Equals(Req, other.Req)) return false;
      if (UrlAndroid != other.UrlAndroid) return false;
      if (Urlios != other.Urlios) return false;
      return true;
  }

  /// <summary>
  /// Starts from 1 and XORs in the hash of each present field; skipping null and empty fields keeps
  /// the result consistent with Equals, where two unset fields compare equal and add nothing.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
      int hash = 1;
      if (header_ != null) hash ^= Header.GetHashCode();
      if (player_ != null) hash ^= Player.GetHashCode();
      if (req_ != null) hash ^= Req.GetHashCode();
      if (UrlAndroid.Length != 0) hash ^= UrlAndroid.GetHashCode();
      if (Urlios.Length != 0) hash ^= Urlios.GetHashCode();
      return hash;
  }

  /// <summary>
  /// JSON text built from the descriptor for logs and debugging; it is not the wire format.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Each raw tag is (field number &lt;&lt; 3) | wire type, and wire type 2 marks a
  /// length-delimited value: Header is 1&lt;&lt;3|2 = 10, Player 18, Req 26, UrlAndroid 34, Urlios
  /// 42. WriteMessage emits the nested size as a varint before the nested bytes.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
      if (header_ != null) {
          output.WriteRawTag(10);
          output.WriteMessage(Header);
      }
      if (player_ != null) {
          output.WriteRawTag(18);
          output.WriteMessage(Player);
      }
      if (req_ != null) {
          output.WriteRawTag(26);
          output.WriteMessage(Req);
      }
      if (UrlAndroid.Length != 0) {
          output.WriteRawTag(34);
          output.WriteString(UrlAndroid);
      }
      if (Urlios.Length != 0) {
          output.WriteRawTag(42);
          output.WriteString(Urlios);
      }
  }

  /// <summary>
  /// Adds one tag byte per present field, since field numbers up to 15 fit a one-byte tag, plus the
  /// length-prefixed payload. Example: UrlAndroid "abc" gives 1 + (1 length byte + 3) = 5 bytes.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
      int size = 0;
      if (header_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(Header);
      }
      if (player_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(Player);
      }
      if (req_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(Req);
      }
      if (UrlAndroid.Length != 0) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(UrlAndroid);
      }
      if (Urlios.Length != 0) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(Urlios);
      }
      return size;
  }

  /// <summary>
  /// Merges rather than replaces: a null or empty field in other leaves this side unchanged, so
  /// merging can never reset a value to its default. Nested messages merge field by field into this
  /// side's instance.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(PlayerLoginResp other) {
      if (other == null) {
          return;
      }
      if (other.header_ != null) {
          if (header_ == null) {
              // A fresh header is created first so other's header is copied into it rather than
              // stored by reference.
              Header = new gsCommonHeader();
          }
          Header.MergeFrom(other.Header);
      }
      if (other.player_ != null) {
          if (player_ == null) {
              Player = new global::Netp.PlayerInfo();
          }
          Player.MergeFrom(other.Player);
      }
      if (other.req_ != null) {
          if (req_ == null) {
              Req = new global::Netp.PlayerLoginReq();
          }
          Req.MergeFrom(other.Req);
      }
      if (other.UrlAndroid.Length != 0) {
          UrlAndroid = other.UrlAndroid;
      }
      if (other.Urlios.Length != 0) {
          Urlios = other.Urlios;
      }
  }

  /// <summary>
  /// Reads tags until ReadTag returns 0 at the end of the input or the current length limit. Tags
  /// not listed are skipped and not kept, so re-serializing this message drops them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
              // SkipLastField uses the wire type in the last tag to step over the value, so fields
              // this class does not know do not stop parsing.
              input.SkipLastField();
              break;
          case 10: {
              if (header_ == null) {
                  Header = new gsCommonHeader();
              }
              // ReadMessage reads a length prefix and merges that many bytes into the existing
              // header, so a second occurrence of field 1 adds to the first instead of replacing
              // it.
              input.ReadMessage(Header);
              break;
          }
          case 18: {
              if (player_ == null) {
                  Player = new global::Netp.PlayerInfo();
              }
              input.ReadMessage(Player);
              break;
          }
          case 26: {
              if (req_ == null) {
                  Req = new global::Netp.PlayerLoginReq();
              }
              input.ReadMessage(Req);
              break;
          }
          case 34: {
              // A later occurrence of the same tag overwrites the earlier string.
              UrlAndroid = input.ReadString();
              break;
          }
          case 42: {
              Urlios = input.ReadString();
              break;
          }
      }
      }
  }

  #endregion

  }

  #region Messages
  /// <summary>
  /// Account record whose zero numbers and empty strings are the defaults; every method below
  /// treats them as unset, and the three lists are always present, possibly empty.
  /// </summary>
  public sealed class AccountInfo : pb::IMessage<AccountInfo>
  {
  private static readonly Google.Protobuf.MessageParser<AccountInfo> _parser = new Google.Protobuf.MessageParser<AccountInfo>(() => new AccountInfo());

  /// <summary>Field number for the "AccountID" field.</summary>
  public const int AccountIDFieldNumber = 1;
  private long accountID_;

  /// <summary>Field number for the "LoginType" field.</summary>
  public const int LoginTypeFieldNumber = 2;
  private int loginType_;

  /// <summary>Field number for the "LastLoginTime" field.</summary>
  public const int LastLoginTimeFieldNumber = 3;
  private long lastLoginTime_;

  /// <summary>Field number for the "LastOfflineTime" field.</summary>
  public const int LastOfflineTimeFieldNumber = 4;
  private long lastOfflineTime_;

  /// <summary>Field number for the "Account" field.</summary>
  public const int AccountFieldNumber = 5;
  private string account_ = "";

  /// <summary>Field number for the "Password" field.</summary>
  public const int PasswordFieldNumber = 6;
  private string password_ = "";

  /// <summary>Field number for the "NickName" field.</summary>
  public const int NickNameFieldNumber = 7;
  private string nickName_ = "";

  /// <summary>Field number for the "Sex" field.</summary>
  public const int SexFieldNumber = 8;
  private string sex_ = "";

  /// <summary>Field number for the "HeadUrl" field.</summary>
  public const int HeadUrlFieldNumber = 9;
  private string headUrl_ = "";

  /// <summary>Field number for the "CreateTime" field.</summary>
  public const int CreateTimeFieldNumber = 10;
  private long createTime_;

  /// <summary>Field number for the "LastLoginIP" field.</summary>
  public const int LastLoginIPFieldNumber = 11;
  private string lastLoginIP_ = "";

  /// <summary>Field number for the "LastLoginDev" field.</summary>
  public const int LastLoginDevFieldNumber = 12;
  private string lastLoginDev_ = "";

  /// <summary>Field number for the "AppChannel" field.</summary>
  public const int AppChannelFieldNumber = 15;
  private string appChannel_ = "";

  /// <summary>Field number for the "InviteCode" field.</summary>
  public const int InviteCodeFieldNumber = 16;
  private string inviteCode_ = "";

  /// <summary>Field number for the "InviterID" field.</summary>
  public const int InviterIDFieldNumber = 17;
  private long inviterID_;

  /// <summary>Field number for the "InviteeList" field.</summary>
  public const int InviteeListFieldNumber = 18;
  /// <summary>
  /// Tag 146 is 18&lt;&lt;3|2, the packed form, so WriteTo emits the whole list as one
  /// length-delimited block; the parser also accepts unpacked entries under 144.
  /// </summary>
  private static readonly Google.Protobuf.FieldCodec<long> _repeated_inviteeList_codec
      = Google.Protobuf.FieldCodec.ForInt64(146);
  /// <summary>
  /// Read-only with a getter only: callers edit the list in place, and only the copy constructor
  /// swaps in a different instance.
  /// </summary>
  private readonly Google.Protobuf.Collections.RepeatedField<long> inviteeList_ = new Google.Protobuf.Collections.RepeatedField<long>();

  /// <summary>Field number for the "MineIDList" field.</summary>
  public const int MineIDListFieldNumber = 19;
  /// <summary>
  /// Same scheme as the invitee list: 154 is 19&lt;&lt;3|2 for packed output, and 152 is the
  /// unpacked form accepted on read.
  /// </summary>
  private static readonly Google.Protobuf.FieldCodec<long> _repeated_mineIDList_codec
      = Google.Protobuf.FieldCodec.ForInt64(154);
  private readonly Google.Protobuf.Collections.RepeatedField<long> mineIDList_ = new Google.Protobuf.Collections.RepeatedField<long>();

  /// <summary>Field number for the "DiggerIDList" field.</summary>
  public const int DiggerIDListFieldNumber = 20;
  /// <summary>
  /// 162 is 20&lt;&lt;3|2 for packed output; 160 is the unpacked form accepted on read.
  /// </summary>
  private static readonly Google.Protobuf.FieldCodec<long> _repeated_diggerIDList_codec
      = Google.Protobuf.FieldCodec.ForInt64(162);
  private readonly Google.Protobuf.Collections.RepeatedField<long> diggerIDList_ = new Google.Protobuf.Collections.RepeatedField<long>();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AccountInfo() {
  }

  /// <summary>
  /// Numbers are copied by value and strings share immutable references, while each list is cloned
  /// so adding to the copy's lists leaves the source unchanged.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AccountInfo(AccountInfo other) : this() {
      accountID_ = other.accountID_;
      loginType_ = other.loginType_;
      lastLoginTime_ = other.lastLoginTime_;
      lastOfflineTime_ = other.lastOfflineTime_;
      account_ = other.account_;
      password_ = other.password_;
      nickName_ = other.nickName_;
      sex_ = other.sex_;
      headUrl_ = other.headUrl_;
      createTime_ = other.createTime_;
      lastLoginIP_ = other.lastLoginIP_;
      lastLoginDev_ = other.lastLoginDev_;
      appChannel_ = other.appChannel_;
      inviteCode_ = other.inviteCode_;
      inviterID_ = other.inviterID_;
      inviteeList_ = other.inviteeList_.Clone();
      mineIDList_ = other.mineIDList_.Clone();
      diggerIDList_ = other.diggerIDList_.Clone();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static global::Google.Protobuf.MessageParser<AccountInfo> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      // Returns the entry at index 27 of the file descriptor's message list, which ToString and
      // reflection use for this type.
      get { return global::Netp.GameProtoReflection.Descriptor.MessageTypes[27]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  global::Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
      get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AccountInfo Clone() {
      return new AccountInfo(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long AccountID {
      get { return accountID_; }
      set {
          accountID_ = value;
      }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int LoginType {
      get { return loginType_; }
      set {
          loginType_ = value;
      }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long LastLoginTime {
      get { return lastLoginTime_; }
      set {
          lastLoginTime_ = value;
      }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long LastOfflineTime {
      get { return lastOfflineTime_; }
      set {
          lastOfflineTime_ = value;
      }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Account {
      get { return account_; }
      set {
          // Null throws ArgumentNullException, keeping the field non-null for the Length checks in
          // hashing, sizing and writing; the other string setters follow the same rule.
          account_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Password {
      get { return password_; }
      set {
          password_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string NickName {
      get { return nickName_; }
      set {
          nickName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Sex {
      get { return sex_; }
      set {
          sex_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string HeadUrl {
      get { return headUrl_; }
      set {
          headUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long CreateTime {
      get { return createTime_; }
      set {
          createTime_ = value;
      }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string LastLoginIP {
      get { return lastLoginIP_; }
      set {
          lastLoginIP_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string LastLoginDev {
      get { return lastLoginDev_; }
      set {
          lastLoginDev_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string AppChannel {
      get { return appChannel_; }
      set {
          appChannel_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string InviteCode {
      get { return inviteCode_; }
      set {
          inviteCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long InviterID {
      get { return inviterID_; }
      set {
          inviterID_ = value;
      }
  }

  /// <summary>
  /// No setter: to replace the contents, Clear the returned list and Add the new values.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<long> InviteeList {
      get { return inviteeList_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<long> MineIDList {
      get { return mineIDList_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<long> DiggerIDList {
      get { return diggerIDList_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
      return Equals(other as AccountInfo);
  }

  /// <summary>
  /// Compares every number and string, then each list through RepeatedField.Equals, which matches
  /// count and element order, so [1,2] and [2,1] are unequal.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(AccountInfo other) {
      if (ReferenceEquals(other, null)) {
          return false;
      }
      if (ReferenceEquals(other, this)) {
          return true;
      }
      if (AccountID != other.AccountID) return false;
      if (LoginType != other.LoginType) return false;
      if (LastLoginTime != other.LastLoginTime) return false;
      if (LastOfflineTime != other.LastOfflineTime) return false;
      if (Account != other.Account) return false;
      if (Password != other.Password) return false;
      if (NickName != other.NickName) return false;
      if (Sex != other.Sex) return false;
      if (HeadUrl != other.HeadUrl) return false;
      if (CreateTime != other.CreateTime) return false;
      if (LastLoginIP != other.LastLoginIP) return false;
      if (LastLoginDev != other.LastLoginDev) return false;
      if (AppChannel != other.AppChannel) return false;
      if (InviteCode != other.InviteCode) return false;
      if (InviterID != other.InviterID) return false;
      if(!inviteeList_.Equals(other.inviteeList_)) return false;
      if(!mineIDList_.Equals(other.mineIDList_)) return false;
      if(!diggerIDList_.Equals(other.diggerIDList_)) return false;
      return true;
  }

  /// <summary>
  /// Lists are XORed in even when empty, since RepeatedField.GetHashCode depends only on the
  /// elements, so equal records still hash alike.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
      int hash = 1;
      if (AccountID != 0L) hash ^= AccountID.GetHashCode();
      if (LoginType != 0) hash ^= LoginType.GetHashCode();
      if (LastLoginTime != 0L) hash ^= LastLoginTime.GetHashCode();
      if (LastOfflineTime != 0L) hash ^= LastOfflineTime.GetHashCode();
      if (Account.Length != 0) hash ^= Account.GetHashCode();
      if (Password.Length != 0) hash ^= Password.GetHashCode();
      if (NickName.Length != 0) hash ^= NickName.GetHashCode();
      if (Sex.Length != 0) hash ^= Sex.GetHashCode();
      if (HeadUrl.Length != 0) hash ^= HeadUrl.GetHashCode();
      if (CreateTime != 0L) hash ^= CreateTime.GetHashCode();
      if (LastLoginIP.Length != 0) hash ^= LastLoginIP.GetHashCode();
      if (LastLoginDev.Length != 0) hash ^= LastLoginDev.GetHashCode();
      if (AppChannel.Length != 0) hash ^= AppChannel.GetHashCode();
      if (InviteCode.Length != 0) hash ^= InviteCode.GetHashCode();
      if (InviterID != 0L) hash ^= InviterID.GetHashCode();
      hash ^= inviteeList_.GetHashCode();
      hash ^= mineIDList_.GetHashCode();
      hash ^= diggerIDList_.GetHashCode();
      return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Varint fields use wire type 0, so AccountID is 1&lt;&lt;3 = 8, LoginType 16 up to
  /// LastOfflineTime 32 and CreateTime 80; strings use wire type 2, giving 42 through 98 and 122
  /// for AppChannel, field 15.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
      if (AccountID != 0L) {
          output.WriteRawTag(8);
          output.WriteInt64(AccountID);
      }
      if (LoginType != 0) {
          output.WriteRawTag(16);
          output.WriteInt32(LoginType);
      }
      if (LastLoginTime != 0L) {
          output.WriteRawTag(24);
          output.WriteInt64(LastLoginTime);
      }
      if (LastOfflineTime != 0L) {
          output.WriteRawTag(32);
          output.WriteInt64(LastOfflineTime);
      }
      if (Account.Length != 0) {
          output.WriteRawTag(42);
          output.WriteString(Account);
      }
      if (Password.Length != 0) {
          output.WriteRawTag(50);
          output.WriteString(Password);
      }
      if (NickName.Length != 0) {
          output.WriteRawTag(58);
          output.WriteString(NickName);
      }
      if (Sex.Length != 0) {
          output.WriteRawTag(66);
          output.WriteString(Sex);
      }
      if (HeadUrl.Length != 0) {
          output.WriteRawTag(74);
          output.WriteString(HeadUrl);
      }
      if (CreateTime != 0L) {
          output.WriteRawTag(80);
          output.WriteInt64(CreateTime);
      }
      if (LastLoginIP.Length != 0) {
          output.WriteRawTag(90);
          output.WriteString(LastLoginIP);
      }
      if (LastLoginDev.Length != 0) {
          output.WriteRawTag(98);
          output.WriteString(LastLoginDev);
      }
      if (AppChannel.Length != 0) {
          output.WriteRawTag(122);
          output.WriteString(AppChannel);
      }
      if (InviteCode.Length != 0) {
          // Field 16 with wire type 2 gives tag 130, which needs two varint bytes: the low seven
          // bits, 2, with the continuation bit set make 0x82 = 130, then 130 >> 7 = 1.
          output.WriteRawTag(130, 1);
          output.WriteString(InviteCode);
      }
      if (InviterID != 0L) {
          // Field 17 with wire type 0 gives 17<<3 = 136, encoded as bytes 136 and 1 by the same
          // two-byte varint rule.
          output.WriteRawTag(136, 1);
          output.WriteInt64(InviterID);
      }
      // An empty list writes nothing; otherwise the packed codec writes one tag, a byte length and
      // the varint elements.
      inviteeList_.WriteTo(output, _repeated_inviteeList_codec);
      mineIDList_.WriteTo(output, _repeated_mineIDList_codec);
      diggerIDList_.WriteTo(output, _repeated_diggerIDList_codec);
  }

  /// <summary>
  /// Mirrors WriteTo byte for byte. ComputeInt64Size gives the varint length: 1 byte for 0 to 127,
  /// and 10 bytes for any negative value, since negatives are sign-extended to 64 bits.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
      int size = 0;
      if (AccountID != 0L) {
          size += 1 + pb::CodedOutputStream.ComputeInt64Size(AccountID);
      }
      if (LoginType != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(LoginType);
      }
      if (LastLoginTime != 0L) {
          size += 1 + pb::CodedOutputStream.ComputeInt64Size(LastLoginTime);
      }
      if (LastOfflineTime != 0L) {
          size += 1 + pb::CodedOutputStream.ComputeInt64Size(LastOfflineTime);
      }
      if (Account.Length != 0) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(Account);
      }
      if (Password.Length != 0) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(Password);
      }
      if (NickName.Length != 0) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(NickName);
      }
      if (Sex.Length != 0) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(Sex);
      }
      if (HeadUrl.Length != 0) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(HeadUrl);
      }
      if (CreateTime != 0L) {
          size += 1 + pb::CodedOutputStream.ComputeInt64Size(CreateTime);
      }
      if (LastLoginIP.Length != 0) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(LastLoginIP);
      }
      if (LastLoginDev.Length != 0) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(LastLoginDev);
      }
      if (AppChannel.Length != 0) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(AppChannel);
      }
      if (InviteCode.Length != 0) {
          // Two bytes for the tag of fields 16 and 17, matching the two-byte WriteRawTag calls in
          // WriteTo.
          size += 2 + pb::CodedOutputStream.ComputeStringSize(InviteCode);
      }
      if (InviterID != 0L) {
          size += 2 + pb::CodedOutputStream.ComputeInt64Size(InviterID);
      }
      // The codec's size includes the list's own tag and length prefix, so no tag byte is added
      // here.
      size += inviteeList_.CalculateSize(_repeated_inviteeList_codec);
      size += mineIDList_.CalculateSize(_repeated_mineIDList_codec);
      size += diggerIDList_.CalculateSize(_repeated_diggerIDList_codec);
      return size;
  }

  /// <summary>
  /// Numbers and strings from other overwrite this side only when non-zero or non-empty: this
  /// AccountID 5 merged with other AccountID 0 stays 5. Lists are appended: [1,2] merged with [3]
  /// becomes [1,2,3], and merging the same source twice duplicates entries.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(AccountInfo other) {
      if (other == null) {
          return;
      }
      if (other.AccountID != 0L) {
          AccountID = other.AccountID;
      }
      if (other.LoginType != 0) {
          LoginType = other.LoginType;
      }
      if (other.LastLoginTime != 0L) {
          LastLoginTime = other.LastLoginTime;
      }
      if (other.LastOfflineTime != 0L) {
          LastOfflineTime = other.LastOfflineTime;
      }
      if (other.Account.Length != 0) {
          Account = other.Account;
      }
      if (other.Password.Length != 0) {
          Password = other.Password;
      }
      if (other.NickName.Length != 0) {
          NickName = other.NickName;
      }
      if (other.Sex.Length != 0) {
          Sex = other.Sex;
      }
      if (other.HeadUrl.Length != 0) {
          HeadUrl = other.HeadUrl;
      }
      if (other.CreateTime != 0L) {
          CreateTime = other.CreateTime;
      }
      if (other.LastLoginIP.Length != 0) {
          LastLoginIP = other.LastLoginIP;
      }
      if (other.LastLoginDev.Length != 0) {
          LastLoginDev = other.LastLoginDev;
      }
      if (other.AppChannel.Length != 0) {
          AppChannel = other.AppChannel;
      }
      if (other.InviteCode.Length != 0) {
          InviteCode = other.InviteCode;
      }
      if (other.InviterID != 0L) {
          InviterID = other.InviterID;
      }
      inviteeList_.Add(other.inviteeList_);
      mineIDList_.Add(other.mineIDList_);
      diggerIDList_.Add(other.diggerIDList_);
  }

  /// <summary>
  /// Dispatches on the full tag, so a known field number arriving with an unexpected wire type
  /// falls to default and is skipped. Two-byte tags such as InviteCode's arrive from ReadTag as the
  /// decoded number, not the raw bytes.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
              // Skipping by wire type lets input carrying other field numbers parse without error;
              // those values are discarded.
              input.SkipLastField();
              break;
          case 8: {
              AccountID = input.ReadInt64();
              break;
          }
          case 16: {
              LoginType = input.ReadInt32();
              break;
          }
          case 24: {
              LastLoginTime = input.ReadInt64();
              break;
          }
          case 32: {
              LastOfflineTime = input.ReadInt64();
              break;
          }
          case 42: {
              Account = input.ReadString();
              break;
          }
          case 50: {
              Password = input.ReadString();
              break;
          }
          case 58: {
              NickName = input.ReadString();
              break;
          }
          case 66: {
              Sex = input.ReadString();
              break;
          }
          case 74: {
              HeadUrl = input.ReadString();
              break;
          }
          case 80: {
              CreateTime = input.ReadInt64();
              break;
          }
          case 90: {
              LastLoginIP = input.ReadString();
              break;
          }
          case 98: {
              LastLoginDev = input.ReadString();
              break;
          }
          case 122: {
              AppChannel = input.ReadString();
              break;
          }
          // 130 is the decoded tag for field 16 with wire type 2; the two bytes that WriteTo
          // writes decode back to this number.
          case 130: {
              InviteCode = input.ReadString();
              break;
          }
          case 136: {
              InviterID = input.ReadInt64();
              break;
          }
          // Both tags lead to AddEntriesFrom: 146 reads a packed block and 144 a single unpacked
          // value, so either encoding appends to the list rather than replacing it.
          case 146:
          case 144: {
              inviteeList_.AddEntriesFrom(input, _repeated_inviteeList_codec);
              break;
          }
          // 154 is the packed block and 152 a single value for field 19; both append.
          case 154:
          case 152: {
              mineIDList_.AddEntriesFrom(input, _repeated_mineIDList_codec);
              break;
          }
          // 162 is the packed block and 160 a single value for field 20; both append.
          case 162:
          case 160: {
              diggerIDList_.AddEntriesFrom(input, _repeated_diggerIDList_codec);
              break;
          }
      }
      }
  }

  #endregion


  }
}
