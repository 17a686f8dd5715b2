/*
 * Holds one ranking entry (an id, a name and a long rank value) as a protobuf message, and
 * converts it to and from the binary wire format. Fields at their default (zero or empty string)
 * are left out of the output, the size and the hash. MergeFrom from another entry copies only
 * non-default values. Parsing goes through the static Parser, which builds an empty entry and runs
 * MergeFrom(CodedInputStream) on it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Netp {

  public sealed class RankInfo : pb::IMessage<RankInfo> {
    private static readonly pb::MessageParser<RankInfo> _parser = new pb::MessageParser<RankInfo>(() => new RankInfo());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RankInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RankInfo(RankInfo other) : this() {
      // Plain field copy; the longs are values and the string is immutable, so nothing is shared
      // that can change.
      diggerID_ = other.diggerID_;
      accName_ = other.accName_;
      rankValue_ = other.rankValue_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RankInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Descriptor lookup by index in GameProtoReflection's message list; the index must match
      // this message's position there.
      get { return global::Netp.GameProtoReflection.Descriptor.MessageTypes[33]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RankInfo Clone() {
      return new RankInfo(this);
    }

    /// <summary>Field number for the "DiggerID" field.</summary>
    public const int DiggerIDFieldNumber = 1;
    private long diggerID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long DiggerID {
      get { return diggerID_; }
      set {
        diggerID_ = value;
      }
    }

    /// <summary>Field number for the "AccName" field.</summary>
    public const int AccNameFieldNumber = 2;
    private string accName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string AccName {
      get { return accName_; }
      set {
        // Null is refused with an ArgumentNullException, which keeps AccName non-null for the
        // Length checks in hashing, sizing and writing.
        accName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "RankValue" field.</summary>
    public const int RankValueFieldNumber = 3;
    private long rankValue_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RankValue {
      get { return rankValue_; }
      set {
        rankValue_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RankInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RankInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (DiggerID != other.DiggerID) return false;
      // Ordinal content comparison of the two names.
      if (AccName != other.AccName) return false;
      if (RankValue != other.RankValue) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // The hash starts at 1 and XORs in each non-default field, so an all-default entry hashes to
      // 1.
      int hash = 1;
      if (DiggerID != 0L) hash ^= DiggerID.GetHashCode();
      if (AccName.Length != 0) hash ^= AccName.GetHashCode();
      if (RankValue != 0L) hash ^= RankValue.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (DiggerID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(DiggerID);
      }
      if (AccName.Length != 0) {
        // AccName is field 2, length-delimited, so its tag is (2<<3)|2 = 18, followed by the UTF-8
        // byte count and the bytes.
        output.WriteRawTag(18);
        output.WriteString(AccName);
      }
      if (RankValue != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(RankValue);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (DiggerID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(DiggerID);
      }
      if (AccName.Length != 0) {
        // ComputeStringSize covers the length prefix and the UTF-8 bytes: a 5-character ASCII name
        // takes 1 + 5 = 6, and the tag byte brings it to 7.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AccName);
      }
      if (RankValue != 0L) {
        // A negative RankValue takes 10 varint bytes, so 11 with its tag.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RankValue);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RankInfo other) {
      if (other == null) {
        return;
      }
      // Zero or empty values in the source never overwrite this entry, so a merge cannot clear a
      // field.
      if (other.DiggerID != 0L) {
        DiggerID = other.DiggerID;
      }
      if (other.AccName.Length != 0) {
        AccName = other.AccName;
      }
      if (other.RankValue != 0L) {
        RankValue = other.RankValue;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0 at end of input; a repeated field is reassigned, so the last
      // value wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown or mismatched tags are skipped.
            input.SkipLastField();
            break;
          case 8: {
            DiggerID = input.ReadInt64();
            break;
          }
          case 18: {
            AccName = input.ReadString();
            break;
          }
          case 24: {
            RankValue = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
