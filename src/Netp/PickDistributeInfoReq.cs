/*
 * Carries a request made of a nested gsCommonHeader plus six scalar values (five longs and an
 * int), and converts it to and from the protobuf binary wire format. The header is the one
 * reference-typed field. It may be null, is written only when present, and is merged into rather
 * than replaced when input supplies it. The scalars follow the usual rule of being written and
 * merged only when non-zero. WriteTo and CalculateSize must visit the same fields under the same
 * conditions. PickDistributeInfoResp embeds this message, so its Clone, Equals and MergeFrom are
 * also reached from there.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Netp {

  public sealed class PickDistributeInfoReq : pb::IMessage<PickDistributeInfoReq> {
    /// <summary>
    /// Parser whose factory makes an empty request, which parsing then fills through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<PickDistributeInfoReq> _parser = new pb::MessageParser<PickDistributeInfoReq>(() => new PickDistributeInfoReq());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PickDistributeInfoReq() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PickDistributeInfoReq(PickDistributeInfoReq other) : this() {
      // The header is taken through Clone rather than by reference, and a null header stays null;
      // the other fields are plain values.
      Header = other.header_ != null ? other.Header.Clone() : null;
      accountId_ = other.accountId_;
      diggerId_ = other.diggerId_;
      mineId_ = other.mineId_;
      dataSeqID_ = other.dataSeqID_;
      time_ = other.time_;
      pickAll_ = other.pickAll_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PickDistributeInfoReq> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up the descriptor by its position in the GameProtoReflection message list; that
      // index must match this message's place there.
      get { return global::Netp.GameProtoReflection.Descriptor.MessageTypes[30]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PickDistributeInfoReq Clone() {
      return new PickDistributeInfoReq(this);
    }

    /// <summary>Field number for the "header" field.</summary>
    public const int HeaderFieldNumber = 1;
    /// <summary>
    /// Null means the header is absent: it is then left out of the output, the size and the hash,
    /// and Equals only matches another request whose header is also null.
    /// </summary>
    private global::Netp.gsCommonHeader header_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Netp.gsCommonHeader Header {
      get { return header_; }
      set {
        header_ = value;
      }
    }

    /// <summary>Field number for the "accountId" field.</summary>
    public const int AccountIdFieldNumber = 2;
    private long accountId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long AccountId {
      get { return accountId_; }
      set {
        accountId_ = value;
      }
    }

    /// <summary>Field number for the "diggerId" field.</summary>
    public const int DiggerIdFieldNumber = 3;
    private long diggerId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long DiggerId {
      get { return diggerId_; }
      set {
        diggerId_ = value;
      }
    }

    /// <summary>Field number for the "mineId" field.</summary>
    public const int MineIdFieldNumber = 4;
    private long mineId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long MineId {
      get { return mineId_; }
      set {
        mineId_ = value;
      }
    }

    /// <summary>Field number for the "DataSeqID" field.</summary>
    public const int DataSeqIDFieldNumber = 5;
    private long dataSeqID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long DataSeqID {
      get { return dataSeqID_; }
      set {
        dataSeqID_ = value;
      }
    }

    /// <summary>Field number for the "Time" field.</summary>
    public const int TimeFieldNumber = 6;
    private long time_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Time {
      get { return time_; }
      set {
        time_ = value;
      }
    }

    /// <summary>Field number for the "pickAll" field.</summary>
    public const int PickAllFieldNumber = 7;
    private int pickAll_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PickAll {
      get { return pickAll_; }
      set {
        pickAll_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as PickDistributeInfoReq);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PickDistributeInfoReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals handles the case where either header is null before calling the header's own
      // Equals.
      if (!object.Equals(Header, other.Header)) return false;
      if (AccountId != other.AccountId) return false;
      if (DiggerId != other.DiggerId) return false;
      if (MineId != other.MineId) return false;
      if (DataSeqID != other.DataSeqID) return false;
      if (Time != other.Time) return false;
      if (PickAll != other.PickAll) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Checks the backing field rather than comparing with a default, because an absent header is
      // null, not an empty message.
      if (header_ != null) hash ^= Header.GetHashCode();
      if (AccountId != 0L) hash ^= AccountId.GetHashCode();
      if (DiggerId != 0L) hash ^= DiggerId.GetHashCode();
      if (MineId != 0L) hash ^= MineId.GetHashCode();
      if (DataSeqID != 0L) hash ^= DataSeqID.GetHashCode();
      if (Time != 0L) hash ^= Time.GetHashCode();
      if (PickAll != 0) hash ^= PickAll.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (header_ != null) {
        // Tag 10 is field 1 with wire type 2 (length-delimited), (1<<3)|2; WriteMessage then puts
        // the header's own length before its bytes.
        output.WriteRawTag(10);
        output.WriteMessage(Header);
      }
      if (AccountId != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(AccountId);
      }
      if (DiggerId != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(DiggerId);
      }
      if (MineId != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(MineId);
      }
      if (DataSeqID != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(DataSeqID);
      }
      if (Time != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(Time);
      }
      if (PickAll != 0) {
        // PickAll is field 7 as a varint, giving tag (7<<3)|0 = 56; a negative int32 here is
        // written sign-extended to ten bytes.
        output.WriteRawTag(56);
        output.WriteInt32(PickAll);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (header_ != null) {
        // ComputeMessageSize counts the header's length prefix as well as its body, and the 1 adds
        // the tag byte.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Header);
      }
      if (AccountId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(AccountId);
      }
      if (DiggerId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(DiggerId);
      }
      if (MineId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(MineId);
      }
      if (DataSeqID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(DataSeqID);
      }
      if (Time != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Time);
      }
      if (PickAll != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PickAll);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PickDistributeInfoReq other) {
      if (other == null) {
        return;
      }
      if (other.header_ != null) {
        // The source header is merged into an existing one instead of replacing this header with
        // the source's instance; an empty header is created first only when this side has none.
        if (header_ == null) {
          header_ = new global::Netp.gsCommonHeader();
        }
        Header.MergeFrom(other.Header);
      }
      // Scalars copy only when non-zero, so a zero AccountId or PickAll in the source leaves this
      // request's value unchanged.
      if (other.AccountId != 0L) {
        AccountId = other.AccountId;
      }
      if (other.DiggerId != 0L) {
        DiggerId = other.DiggerId;
      }
      if (other.MineId != 0L) {
        MineId = other.MineId;
      }
      if (other.DataSeqID != 0L) {
        DataSeqID = other.DataSeqID;
      }
      if (other.Time != 0L) {
        Time = other.Time;
      }
      if (other.PickAll != 0) {
        PickAll = other.PickAll;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped, so input with extra fields still parses, but those fields
            // are lost.
            input.SkipLastField();
            break;
          case 10: {
            // A repeated header field in the input is merged into the same instance instead of
            // replacing it, matching MergeFrom(PickDistributeInfoReq).
            if (header_ == null) {
              header_ = new global::Netp.gsCommonHeader();
            }
            input.ReadMessage(header_);
            break;
          }
          case 16: {
            AccountId = input.ReadInt64();
            break;
          }
          case 24: {
            DiggerId = input.ReadInt64();
            break;
          }
          case 32: {
            MineId = input.ReadInt64();
            break;
          }
          case 40: {
            DataSeqID = input.ReadInt64();
            break;
          }
          case 48: {
            Time = input.ReadInt64();
            break;
          }
          case 56: {
            // For each scalar field, the last occurrence wins if the input repeats it.
            PickAll = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
