/*
 * Holds one record of six scalar values (five longs, including a count, plus a name string and an
 * int type) as a protobuf message, and converts it to and from the protobuf binary wire format.
 * WriteTo and CalculateSize walk the fields in the same order and skip any field still at its
 * default (zero or empty string), so the two must stay in step or the length written ahead of an
 * embedded copy will not match its bytes. MergeFrom(CodedInputStream) is the reverse path,
 * dispatching on the tag read for each field. The static Parser builds an empty instance and feeds
 * input through that method. Equals, GetHashCode and the copy constructor each cover all six
 * fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Netp {

  public sealed class GetStoneInfo : pb::IMessage<GetStoneInfo> {
    /// <summary>
    /// Shared parser whose factory returns a blank GetStoneInfo; parsed values are then merged into
    /// that blank instance.
    /// </summary>
    private static readonly pb::MessageParser<GetStoneInfo> _parser = new pb::MessageParser<GetStoneInfo>(() => new GetStoneInfo());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GetStoneInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GetStoneInfo(GetStoneInfo other) : this() {
      // Copies the fields directly; each one is a value type or an immutable string, so the copy
      // shares nothing that can change under the original.
      dataSeqID_ = other.dataSeqID_;
      time_ = other.time_;
      diggerID_ = other.diggerID_;
      accName_ = other.accName_;
      type_ = other.type_;
      num_ = other.num_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<GetStoneInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Fetches this message's descriptor by its position in the shared GameProtoReflection
      // descriptor; the index has to agree with where this message sits in that list, or
      // reflection and JSON formatting will describe the wrong type.
      get { return global::Netp.GameProtoReflection.Descriptor.MessageTypes[32]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GetStoneInfo Clone() {
      return new GetStoneInfo(this);
    }

    /// <summary>Field number for the "DataSeqID" field.</summary>
    public const int DataSeqIDFieldNumber = 1;
    private long dataSeqID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long DataSeqID {
      get { return dataSeqID_; }
      set {
        dataSeqID_ = value;
      }
    }

    /// <summary>Field number for the "Time" field.</summary>
    public const int TimeFieldNumber = 2;
    private long time_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Time {
      get { return time_; }
      set {
        time_ = value;
      }
    }

    /// <summary>Field number for the "DiggerID" field.</summary>
    public const int DiggerIDFieldNumber = 3;
    private long diggerID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long DiggerID {
      get { return diggerID_; }
      set {
        diggerID_ = value;
      }
    }

    /// <summary>Field number for the "AccName" field.</summary>
    public const int AccNameFieldNumber = 4;
    private string accName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string AccName {
      get { return accName_; }
      set {
        // Null is rejected with an ArgumentNullException, so AccName is never null and the Length
        // checks elsewhere need no null guard.
        accName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Type" field.</summary>
    public const int TypeFieldNumber = 5;
    private int type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "Num" field.</summary>
    public const int NumFieldNumber = 6;
    private long num_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Num {
      get { return num_; }
      set {
        num_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as GetStoneInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(GetStoneInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (DataSeqID != other.DataSeqID) return false;
      if (Time != other.Time) return false;
      if (DiggerID != other.DiggerID) return false;
      // String inequality here compares contents ordinally, not references.
      if (AccName != other.AccName) return false;
      if (Type != other.Type) return false;
      if (Num != other.Num) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields, so an instance with every field at its
      // default hashes to 1, in line with Equals treating all such instances as equal.
      int hash = 1;
      if (DataSeqID != 0L) hash ^= DataSeqID.GetHashCode();
      if (Time != 0L) hash ^= Time.GetHashCode();
      if (DiggerID != 0L) hash ^= DiggerID.GetHashCode();
      if (AccName.Length != 0) hash ^= AccName.GetHashCode();
      if (Type != 0) hash ^= Type.GetHashCode();
      if (Num != 0L) hash ^= Num.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (DataSeqID != 0L) {
        // Each raw tag is the field number shifted left three bits, OR'd with the wire type:
        // DataSeqID is field 1 with varint type 0, giving (1<<3)|0 = 8, and AccName below is field
        // 4 with length-delimited type 2, giving (4<<3)|2 = 34.
        output.WriteRawTag(8);
        output.WriteInt64(DataSeqID);
      }
      if (Time != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(Time);
      }
      if (DiggerID != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(DiggerID);
      }
      if (AccName.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(AccName);
      }
      if (Type != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Type);
      }
      if (Num != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(Num);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (DataSeqID != 0L) {
        // The leading 1 is the tag byte, which stays a single byte for field numbers up to 15;
        // DataSeqID = 300 takes a two-byte varint, so this field adds 3, while any negative long
        // takes the full 10 varint bytes and adds 11.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(DataSeqID);
      }
      if (Time != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Time);
      }
      if (DiggerID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(DiggerID);
      }
      if (AccName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AccName);
      }
      if (Type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if (Num != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Num);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(GetStoneInfo other) {
      // A null source is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite the target, so merging can never reset a field back to
      // zero or an empty name.
      if (other.DataSeqID != 0L) {
        DataSeqID = other.DataSeqID;
      }
      if (other.Time != 0L) {
        Time = other.Time;
      }
      if (other.DiggerID != 0L) {
        DiggerID = other.DiggerID;
      }
      if (other.AccName.Length != 0) {
        AccName = other.AccName;
      }
      if (other.Type != 0) {
        Type = other.Type;
      }
      if (other.Num != 0L) {
        Num = other.Num;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at end of input, which ends the loop; a field that appears twice is
      // simply assigned again, so the last value wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags for unknown field numbers, or for known numbers with an unexpected wire type,
            // are skipped and their data dropped rather than kept.
            input.SkipLastField();
            break;
          case 8: {
            DataSeqID = input.ReadInt64();
            break;
          }
          case 16: {
            Time = input.ReadInt64();
            break;
          }
          case 24: {
            DiggerID = input.ReadInt64();
            break;
          }
          case 34: {
            AccName = input.ReadString();
            break;
          }
          case 40: {
            Type = input.ReadInt32();
            break;
          }
          case 48: {
            Num = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
