/*
 * Pairs a response header with the request it answers (a PickDistributeInfoReq) and a DiggerInfo,
 * all three as nested messages, and converts the bundle to and from the protobuf binary wire
 * format. Each field is a reference that may be null; null means absent, so that field is skipped
 * when writing, sizing and hashing. Copying clones each present child. Merging, whether from
 * another response or from input, merges into existing children and creates empty ones only when
 * needed. WriteTo and CalculateSize must stay in step on which children they include.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Netp {

  public sealed class PickDistributeInfoResp : pb::IMessage<PickDistributeInfoResp> {
    private static readonly pb::MessageParser<PickDistributeInfoResp> _parser = new pb::MessageParser<PickDistributeInfoResp>(() => new PickDistributeInfoResp());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PickDistributeInfoResp() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PickDistributeInfoResp(PickDistributeInfoResp other) : this() {
      // The copy gets each present child's Clone rather than the same reference; absent children
      // stay null.
      Header = other.header_ != null ? other.Header.Clone() : null;
      Req = other.req_ != null ? other.Req.Clone() : null;
      Digger = other.digger_ != null ? other.Digger.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PickDistributeInfoResp> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Descriptor lookup by index in GameProtoReflection's message list, which must match this
      // message's position there.
      get { return global::Netp.GameProtoReflection.Descriptor.MessageTypes[31]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PickDistributeInfoResp Clone() {
      return new PickDistributeInfoResp(this);
    }

    /// <summary>Field number for the "header" field.</summary>
    public const int HeaderFieldNumber = 1;
    /// <summary>
    /// Null until set or read from input; a null header is simply omitted on the wire.
    /// </summary>
    private global::Netp.gsCommonHeader header_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Netp.gsCommonHeader Header {
      get { return header_; }
      set {
        header_ = value;
      }
    }

    /// <summary>Field number for the "req" field.</summary>
    public const int ReqFieldNumber = 2;
    private global::Netp.PickDistributeInfoReq req_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Netp.PickDistributeInfoReq Req {
      get { return req_; }
      set {
        req_ = value;
      }
    }

    /// <summary>Field number for the "digger" field.</summary>
    public const int DiggerFieldNumber = 3;
    private global::Netp.DiggerInfo digger_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Netp.DiggerInfo Digger {
      get { return digger_; }
      set {
        digger_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as PickDistributeInfoResp);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PickDistributeInfoResp other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Children are compared through their own Equals; two nulls count as equal, while a null and
      // a non-null do not.
      if (!object.Equals(Header, other.Header)) return false;
      if (!object.Equals(Req, other.Req)) return false;
      if (!object.Equals(Digger, other.Digger)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only present children add to the hash, so a response with no children hashes to 1.
      if (header_ != null) hash ^= Header.GetHashCode();
      if (req_ != null) hash ^= Req.GetHashCode();
      if (digger_ != null) hash ^= Digger.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (header_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Header);
      }
      if (req_ != null) {
        // For field n, each child's tag is (n<<3)|2: that gives 10, 18 and 26, each followed by
        // the child's length and bytes.
        output.WriteRawTag(18);
        output.WriteMessage(Req);
      }
      if (digger_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Digger);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (header_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Header);
      }
      if (req_ != null) {
        // The Req's share is PickDistributeInfoReq.CalculateSize plus its length prefix, plus 1
        // tag byte.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Req);
      }
      if (digger_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Digger);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PickDistributeInfoResp other) {
      if (other == null) {
        return;
      }
      if (other.header_ != null) {
        if (header_ == null) {
          header_ = new global::Netp.gsCommonHeader();
        }
        Header.MergeFrom(other.Header);
      }
      // An existing Req has the source's non-zero fields merged onto it, so a field that this side
      // set and the source left at zero keeps this side's value.
      if (other.req_ != null) {
        if (req_ == null) {
          req_ = new global::Netp.PickDistributeInfoReq();
        }
        Req.MergeFrom(other.Req);
      }
      if (other.digger_ != null) {
        if (digger_ == null) {
          digger_ = new global::Netp.DiggerInfo();
        }
        Digger.MergeFrom(other.Digger);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and their contents dropped.
            input.SkipLastField();
            break;
          case 10: {
            if (header_ == null) {
              header_ = new global::Netp.gsCommonHeader();
            }
            input.ReadMessage(header_);
            break;
          }
          case 18: {
            // A second req field in the input merges into the first instead of replacing it.
            if (req_ == null) {
              req_ = new global::Netp.PickDistributeInfoReq();
            }
            input.ReadMessage(req_);
            break;
          }
          case 26: {
            // Same create-then-merge step for the DiggerInfo child.
            if (digger_ == null) {
              digger_ = new global::Netp.DiggerInfo();
            }
            input.ReadMessage(digger_);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
