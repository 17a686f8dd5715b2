/*
 * Defines two protocol buffer messages: DiggerInfo, which holds long counters, a packed list of
 * longs, a list of nested DistributeInfo messages and an int-to-long map, and DistributeInfo,
 * which holds five plain numbers. Each class reads itself from a CodedInputStream tag by tag,
 * writes itself out in field-number order, and reports its encoded size through CalculateSize,
 * which must agree byte for byte with WriteTo. Fields follow proto3 rules: a zero value is never
 * written, counts as absent when merging, and leaves the hash unchanged. The static parsers create
 * an empty instance and fill it through MergeFrom, so parsing and merging run through the same
 * code.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace Netp
{
    /// <summary>
    /// Message with eighteen fields. Fields 1 to 15 use one-byte tags on the wire, and fields 16 to
    /// 18 use two-byte tags, which is why the size and write code treats the last fields
    /// differently.
    /// </summary>
    public sealed class DiggerInfo : pb::IMessage<DiggerInfo> {
      /// <summary>
      /// The factory lambda hands each parse a new empty DiggerInfo, so no field values carry over
      /// from an earlier parse into the next one.
      /// </summary>
      private static readonly pb::MessageParser<DiggerInfo> _parser = new pb::MessageParser<DiggerInfo>(() => new DiggerInfo());
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static pb::MessageParser<DiggerInfo> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static pbr::MessageDescriptor Descriptor {
        // Index 28 picks this message's entry out of the file descriptor's message list, and
        // DistributeInfo uses 29. Reflection and JSON formatting read field names and types
        // through this lookup.
        get { return global::Netp.GameProtoReflection.Descriptor.MessageTypes[28]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public DiggerInfo() {
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public DiggerInfo(DiggerInfo other) : this() {
        diggerID_ = other.diggerID_;
        accountID_ = other.accountID_;
        mineID_ = other.mineID_;
        tili_ = other.tili_;
        speed_ = other.speed_;
        coin_ = other.coin_;
        diggerTime_ = other.diggerTime_;
        bagList_ = other.bagList_.Clone();
        notUseStone_ = other.notUseStone_;
        lastLevel_ = other.lastLevel_;
        thisLevel_ = other.thisLevel_;
        lastLevelChange_ = other.lastLevelChange_;
        listDisInfo_ = other.listDisInfo_.Clone();
        bagNewItemCount_ = other.bagNewItemCount_;
        maxBagNum_ = other.maxBagNum_;
        bagByNum_ = other.bagByNum_.Clone();
        lastRank_ = other.lastRank_;
        thisRank_ = other.thisRank_;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public DiggerInfo Clone() {
        // Delegates to the copy constructor. The result is equal to this instance under Equals but
        // does not share its collections.
        return new DiggerInfo(this);
      }

      /// <summary>Field number for the "DiggerID" field.</summary>
      public const int DiggerIDFieldNumber = 1;
      private long diggerID_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public long DiggerID {
        get { return diggerID_; }
        set {
          diggerID_ = value;
        }
      }

      /// <summary>Field number for the "AccountID" field.</summary>
      public const int AccountIDFieldNumber = 2;
      private long accountID_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public long AccountID {
        get { return accountID_; }
        set {
          accountID_ = value;
        }
      }

      /// <summary>Field number for the "mineID" field.</summary>
      public const int MineIDFieldNumber = 3;
      private long mineID_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public long MineID {
        get { return mineID_; }
        set {
          mineID_ = value;
        }
      }

      /// <summary>Field number for the "tili" field.</summary>
      public const int TiliFieldNumber = 4;
      private long tili_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public long Tili {
        get { return tili_; }
        set {
          tili_ = value;
        }
      }

      /// <summary>Field number for the "speed" field.</summary>
      public const int SpeedFieldNumber = 5;
      private long speed_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public long Speed {
        get { return speed_; }
        set {
          speed_ = value;
        }
      }

      /// <summary>Field number for the "coin" field.</summary>
      public const int CoinFieldNumber = 6;
      private long coin_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public long Coin {
        get { return coin_; }
        set {
          coin_ = value;
        }
      }

      /// <summary>Field number for the "diggerTime" field.</summary>
      public const int DiggerTimeFieldNumber = 7;
      private long diggerTime_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public long DiggerTime {
        get { return diggerTime_; }
        set {
          diggerTime_ = value;
        }
      }

      /// <summary>Field number for the "bagList" field.</summary>
      public const int BagListFieldNumber = 8;
      /// <summary>
      /// Tag 66 is field 8 with wire type 2, so the list is written packed as one tag, one length
      /// and then back-to-back varints. For example, [1, 300] becomes tag 66, length 3, the byte 1
      /// and two bytes for 300, which is five bytes in all.
      /// </summary>
      private static readonly pb::FieldCodec<long> _repeated_bagList_codec
          = pb::FieldCodec.ForInt64(66);
      /// <summary>
      /// The field is readonly and the property has no setter, so callers change the list's
      /// contents in place and never replace the list itself.
      /// </summary>
      private readonly pbc::RepeatedField<long> bagList_ = new pbc::RepeatedField<long>();
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public pbc::RepeatedField<long> BagList {
        get { return bagList_; }
      }

      /// <summary>Field number for the "NotUseStone" field.</summary>
      public const int NotUseStoneFieldNumber = 9;
      private long notUseStone_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public long NotUseStone {
        get { return notUseStone_; }
        set {
          notUseStone_ = value;
        }
      }

      /// <summary>Field number for the "lastLevel" field.</summary>
      public const int LastLevelFieldNumber = 10;
      private long lastLevel_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public long LastLevel {
        get { return lastLevel_; }
        set {
          lastLevel_ = value;
        }
      }

      /// <summary>Field number for the "thisLevel" field.</summary>
      public const int ThisLevelFieldNumber = 11;
      private long thisLevel_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public long ThisLevel {
        get { return thisLevel_; }
        set {
          thisLevel_ = value;
        }
      }

      /// <summary>Field number for the "lastLevelChange" field.</summary>
      public const int LastLevelChangeFieldNumber = 12;
      private long lastLevelChange_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public long LastLevelChange {
        get { return lastLevelChange_; }
        set {
          lastLevelChange_ = value;
        }
      }

      /// <summary>Field number for the "listDisInfo" field.</summary>
      public const int ListDisInfoFieldNumber = 13;
      /// <summary>
      /// Tag 106 is field 13 with wire type 2. Each DistributeInfo element is written under its own
      /// tag with a length prefix and is read back through DistributeInfo.Parser.
      /// </summary>
      private static readonly pb::FieldCodec<global::Netp.DistributeInfo> _repeated_listDisInfo_codec
          = pb::FieldCodec.ForMessage(106, global::Netp.DistributeInfo.Parser);
      private readonly pbc::RepeatedField<global::Netp.DistributeInfo> listDisInfo_ = new pbc::RepeatedField<global::Netp.DistributeInfo>();
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public pbc::RepeatedField<global::Netp.DistributeInfo> ListDisInfo {
        get { return listDisInfo_; }
      }

      /// <summary>Field number for the "bagNewItemCount" field.</summary>
      public const int BagNewItemCountFieldNumber = 14;
      private long bagNewItemCount_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public long BagNewItemCount {
        get { return bagNewItemCount_; }
        set {
          bagNewItemCount_ = value;
        }
      }

      /// <summary>Field number for the "maxBagNum" field.</summary>
      public const int MaxBagNumFieldNumber = 15;
      /// <summary>
      /// This is the only int32 field in the message. A negative value is still sign-extended to
      /// ten bytes on the wire, just like a negative long.
      /// </summary>
      private int maxBagNum_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int MaxBagNum {
        get { return maxBagNum_; }
        set {
          maxBagNum_ = value;
        }
      }

      /// <summary>Field number for the "bagByNum" field.</summary>
      public const int BagByNumFieldNumber = 16;
      /// <summary>
      /// Each map pair is written as a small nested entry with the key under tag 8 (field 1,
      /// varint) and the value under tag 16 (field 2, varint), wrapped in outer tag 130 for field
      /// 16. For example, {2: 5} takes two tag bytes, one length byte of 4 and the four bytes 8, 2,
      /// 16, 5.
      /// </summary>
      private static readonly pbc::MapField<int, long>.Codec _map_bagByNum_codec
          = new pbc::MapField<int, long>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForInt64(16), 130);
      /// <summary>
      /// The field is readonly like the lists, so callers add to or remove from this map in place.
      /// </summary>
      private readonly pbc::MapField<int, long> bagByNum_ = new pbc::MapField<int, long>();
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public pbc::MapField<int, long> BagByNum {
        get { return bagByNum_; }
      }

      /// <summary>Field number for the "lastRank" field.</summary>
      public const int LastRankFieldNumber = 17;
      /// <summary>
      /// Field 17 is above 15, so its tag 136 needs two bytes on the wire. WriteTo and
      /// CalculateSize both account for that.
      /// </summary>
      private long lastRank_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public long LastRank {
        get { return lastRank_; }
        set {
          lastRank_ = value;
        }
      }

      /// <summary>Field number for the "thisRank" field.</summary>
      public const int ThisRankFieldNumber = 18;
      private long thisRank_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public long ThisRank {
        get { return thisRank_; }
        set {
          thisRank_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override bool Equals(object other) {
        return Equals(other as DiggerInfo);
      }

      /// <summary>
      /// Compares every field in declaration order and stops at the first difference. Lists are
      /// compared element by element in order, and the map is compared by content. A null argument
      /// gives false, and the same reference gives true without checking any fields.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public bool Equals(DiggerInfo other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        if (DiggerID != other.DiggerID) return false;
        if (AccountID != other.AccountID) return false;
        if (MineID != other.MineID) return false;
        if (Tili != other.Tili) return false;
        if (Speed != other.Speed) return false;
        if (Coin != other.Coin) return false;
        if (DiggerTime != other.DiggerTime) return false;
        if(!bagList_.Equals(other.bagList_)) return false;
        if (NotUseStone != other.NotUseStone) return false;
        if (LastLevel != other.LastLevel) return false;
        if (ThisLevel != other.ThisLevel) return false;
        if (LastLevelChange != other.LastLevelChange) return false;
        if(!listDisInfo_.Equals(other.listDisInfo_)) return false;
        if (BagNewItemCount != other.BagNewItemCount) return false;
        if (MaxBagNum != other.MaxBagNum) return false;
        if (!BagByNum.Equals(other.BagByNum)) return false;
        if (LastRank != other.LastRank) return false;
        if (ThisRank != other.ThisRank) return false;
        return true;
      }

      /// <summary>
      /// Starts at 1 and XORs in the hash of each non-zero scalar and of each collection. Skipping
      /// zero scalars keeps the hash consistent with Equals, because a message with all default
      /// fields hashes to 1 XOR the hashes of its empty collections.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override int GetHashCode() {
        int hash = 1;
        if (DiggerID != 0L) hash ^= DiggerID.GetHashCode();
        if (AccountID != 0L) hash ^= AccountID.GetHashCode();
        if (MineID != 0L) hash ^= MineID.GetHashCode();
        if (Tili != 0L) hash ^= Tili.GetHashCode();
        if (Speed != 0L) hash ^= Speed.GetHashCode();
        if (Coin != 0L) hash ^= Coin.GetHashCode();
        if (DiggerTime != 0L) hash ^= DiggerTime.GetHashCode();
        hash ^= bagList_.GetHashCode();
        if (NotUseStone != 0L) hash ^= NotUseStone.GetHashCode();
        if (LastLevel != 0L) hash ^= LastLevel.GetHashCode();
        if (ThisLevel != 0L) hash ^= ThisLevel.GetHashCode();
        if (LastLevelChange != 0L) hash ^= LastLevelChange.GetHashCode();
        hash ^= listDisInfo_.GetHashCode();
        if (BagNewItemCount != 0L) hash ^= BagNewItemCount.GetHashCode();
        if (MaxBagNum != 0) hash ^= MaxBagNum.GetHashCode();
        hash ^= BagByNum.GetHashCode();
        if (LastRank != 0L) hash ^= LastRank.GetHashCode();
        if (ThisRank != 0L) hash ^= ThisRank.GetHashCode();
        return hash;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override string ToString() {
        // Produces JSON text for logs and debugging, using the field names from the descriptor.
        return pb::JsonFormatter.ToDiagnosticString(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void WriteTo(pb::CodedOutputStream output) {
        if (DiggerID != 0L) {
          output.WriteRawTag(8);
          output.WriteInt64(DiggerID);
        }
        if (AccountID != 0L) {
          output.WriteRawTag(16);
          output.WriteInt64(AccountID);
        }
        if (MineID != 0L) {
          output.WriteRawTag(24);
          output.WriteInt64(MineID);
        }
        if (Tili != 0L) {
          output.WriteRawTag(32);
          output.WriteInt64(Tili);
        }
        if (Speed != 0L) {
          output.WriteRawTag(40);
          output.WriteInt64(Speed);
        }
        if (Coin != 0L) {
          output.WriteRawTag(48);
          output.WriteInt64(Coin);
        }
        if (DiggerTime != 0L) {
          output.WriteRawTag(56);
          output.WriteInt64(DiggerTime);
        }
        // When the list is empty nothing is written. Otherwise the whole list goes out as a single
        // packed record under tag 66.
        bagList_.WriteTo(output, _repeated_bagList_codec);
        if (NotUseStone != 0L) {
          output.WriteRawTag(72);
          output.WriteInt64(NotUseStone);
        }
        if (LastLevel != 0L) {
          output.WriteRawTag(80);
          output.WriteInt64(LastLevel);
        }
        if (ThisLevel != 0L) {
          output.WriteRawTag(88);
          output.WriteInt64(ThisLevel);
        }
        if (LastLevelChange != 0L) {
          output.WriteRawTag(96);
          output.WriteInt64(LastLevelChange);
        }
        // Each element is written with tag 106, then its CalculateSize result as a length, then
        // its own WriteTo output.
        listDisInfo_.WriteTo(output, _repeated_listDisInfo_codec);
        if (BagNewItemCount != 0L) {
          output.WriteRawTag(112);
          output.WriteInt64(BagNewItemCount);
        }
        if (MaxBagNum != 0) {
          output.WriteRawTag(120);
          output.WriteInt32(MaxBagNum);
        }
        // Writes one length-prefixed entry per pair under tag 130. An empty map writes nothing.
        bagByNum_.WriteTo(output, _map_bagByNum_codec);
        if (LastRank != 0L) {
          // The bytes 136 and 1 are the two-byte varint form of tag 136, which is field 17 with
          // the varint wire type.
          output.WriteRawTag(136, 1);
          output.WriteInt64(LastRank);
        }
        if (ThisRank != 0L) {
          // The bytes 144 and 1 are the two-byte varint form of tag 144, which is field 18.
          output.WriteRawTag(144, 1);
          output.WriteInt64(ThisRank);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int CalculateSize() {
        int size = 0;
        if (DiggerID != 0L) {
          size += 1 + pb::CodedOutputStream.ComputeInt64Size(DiggerID);
        }
        if (AccountID != 0L) {
          size += 1 + pb::CodedOutputStream.ComputeInt64Size(AccountID);
        }
        if (MineID != 0L) {
          size += 1 + pb::CodedOutputStream.ComputeInt64Size(MineID);
        }
        if (Tili != 0L) {
          size += 1 + pb::CodedOutputStream.ComputeInt64Size(Tili);
        }
        if (Speed != 0L) {
          size += 1 + pb::CodedOutputStream.ComputeInt64Size(Speed);
        }
        if (Coin != 0L) {
          size += 1 + pb::CodedOutputStream.ComputeInt64Size(Coin);
        }
        if (DiggerTime != 0L) {
          size += 1 + pb::CodedOutputStream.ComputeInt64Size(DiggerTime);
        }
        // The packed codec counts the tag, the length prefix and every varint, and counts 0 when
        // the list is empty.
        size += bagList_.CalculateSize(_repeated_bagList_codec);
        if (NotUseStone != 0L) {
          size += 1 + pb::CodedOutputStream.ComputeInt64Size(NotUseStone);
        }
        if (LastLevel != 0L) {
          size += 1 + pb::CodedOutputStream.ComputeInt64Size(LastLevel);
        }
        if (ThisLevel != 0L) {
          size += 1 + pb::CodedOutputStream.ComputeInt64Size(ThisLevel);
        }
        if (LastLevelChange != 0L) {
          size += 1 + pb::CodedOutputStream.ComputeInt64Size(LastLevelChange);
        }
        size += listDisInfo_.CalculateSize(_repeated_listDisInfo_codec);
        if (BagNewItemCount != 0L) {
          size += 1 + pb::CodedOutputStream.ComputeInt64Size(BagNewItemCount);
        }
        if (MaxBagNum != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaxBagNum);
        }
        // Counts the two tag bytes, the length prefix and the key and value bytes for each map
        // entry.
        size += bagByNum_.CalculateSize(_map_bagByNum_codec);
        if (LastRank != 0L) {
          // The 2 is the two-byte tag for field 17. A negative LastRank would add 10 more bytes
          // for the value.
          size += 2 + pb::CodedOutputStream.ComputeInt64Size(LastRank);
        }
        if (ThisRank != 0L) {
          size += 2 + pb::CodedOutputStream.ComputeInt64Size(ThisRank);
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void MergeFrom(DiggerInfo other) {
        if (other == null) {
          return;
        }
        if (other.DiggerID != 0L) {
          DiggerID = other.DiggerID;
        }
        if (other.AccountID != 0L) {
          AccountID = other.AccountID;
        }
        if (other.MineID != 0L) {
          MineID = other.MineID;
        }
        if (other.Tili != 0L) {
          Tili = other.Tili;
        }
        if (other.Speed != 0L) {
          Speed = other.Speed;
        }
        if (other.Coin != 0L) {
          Coin = other.Coin;
        }
        if (other.DiggerTime != 0L) {
          DiggerTime = other.DiggerTime;
        }
        // Elements of other are appended after the existing ones and do not replace them, so
        // merging the same message twice doubles the list.
        bagList_.Add(other.bagList_);
        if (other.NotUseStone != 0L) {
          NotUseStone = other.NotUseStone;
        }
        if (other.LastLevel != 0L) {
          LastLevel = other.LastLevel;
        }
        if (other.ThisLevel != 0L) {
          ThisLevel = other.ThisLevel;
        }
        if (other.LastLevelChange != 0L) {
          LastLevelChange = other.LastLevelChange;
        }
        // The same DistributeInfo instances from other are added to this list, appended after any
        // existing elements.
        listDisInfo_.Add(other.listDisInfo_);
        if (other.BagNewItemCount != 0L) {
          BagNewItemCount = other.BagNewItemCount;
        }
        if (other.MaxBagNum != 0) {
          MaxBagNum = other.MaxBagNum;
        }
        // Adds the pairs from other into this map alongside the entries already present.
        bagByNum_.Add(other.bagByNum_);
        if (other.LastRank != 0L) {
          LastRank = other.LastRank;
        }
        if (other.ThisRank != 0L) {
          ThisRank = other.ThisRank;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
            // Tags this message does not list, including those of unknown field numbers, are
            // skipped rather than treated as errors, so their data is dropped.
            default:
              input.SkipLastField();
              break;
            case 8: {
              DiggerID = input.ReadInt64();
              break;
            }
            case 16: {
              AccountID = input.ReadInt64();
              break;
            }
            case 24: {
              MineID = input.ReadInt64();
              break;
            }
            case 32: {
              Tili = input.ReadInt64();
              break;
            }
            case 40: {
              Speed = input.ReadInt64();
              break;
            }
            case 48: {
              Coin = input.ReadInt64();
              break;
            }
            case 56: {
              DiggerTime = input.ReadInt64();
              break;
            }
            // Field 8 is accepted both packed (tag 66, wire type 2) and as separate varints (tag
            // 64, wire type 0), so either encoding of the list parses the same way. Writing always
            // uses the packed form.
            case 66:
            case 64: {
              bagList_.AddEntriesFrom(input, _repeated_bagList_codec);
              break;
            }
            case 72: {
              NotUseStone = input.ReadInt64();
              break;
            }
            case 80: {
              LastLevel = input.ReadInt64();
              break;
            }
            case 88: {
              ThisLevel = input.ReadInt64();
              break;
            }
            case 96: {
              LastLevelChange = input.ReadInt64();
              break;
            }
            case 106: {
              // Reads one length-prefixed DistributeInfo per tag occurrence and appends it to the
              // list.
              listDisInfo_.AddEntriesFrom(input, _repeated_listDisInfo_codec);
              break;
            }
            case 112: {
              BagNewItemCount = input.ReadInt64();
              break;
            }
            case 120: {
              MaxBagNum = input.ReadInt32();
              break;
            }
            case 130: {
              // Each occurrence of tag 130 carries one map entry, which is decoded and added to
              // the map.
              bagByNum_.AddEntriesFrom(input, _map_bagByNum_codec);
              break;
            }
            // ReadTag returns the decoded tag number, so the two bytes 136 and 1 on the wire
            // arrive here as the single value 136.
            case 136: {
              LastRank = input.ReadInt64();
              break;
            }
            case 144: {
              ThisRank = input.ReadInt64();
              break;
            }
          }
        }
      }
    }

    /// <summary>
    /// Flat message with five numeric fields and no collections. DiggerInfo holds a list of these
    /// in ListDisInfo.
    /// </summary>
    public sealed class DistributeInfo : pb::IMessage<DistributeInfo> {
      /// <summary>
      /// As with DiggerInfo, every parse starts from a new empty instance.
      /// </summary>
      private static readonly pb::MessageParser<DistributeInfo> _parser = new pb::MessageParser<DistributeInfo>(() => new DistributeInfo());
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static pb::MessageParser<DistributeInfo> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static pbr::MessageDescriptor Descriptor {
        // Index 29 is this message's position in the same descriptor list that DiggerInfo indexes
        // at 28.
        get { return global::Netp.GameProtoReflection.Descriptor.MessageTypes[29]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public DistributeInfo() {
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public DistributeInfo(DistributeInfo other) : this() {
        dataSeqID_ = other.dataSeqID_;
        time_ = other.time_;
        level_ = other.level_;
        type_ = other.type_;
        num_ = other.num_;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public DistributeInfo Clone() {
        return new DistributeInfo(this);
      }

      /// <summary>Field number for the "DataSeqID" field.</summary>
      public const int DataSeqIDFieldNumber = 1;
      private long dataSeqID_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public long DataSeqID {
        get { return dataSeqID_; }
        set {
          dataSeqID_ = value;
        }
      }

      /// <summary>Field number for the "time" field.</summary>
      public const int TimeFieldNumber = 2;
      private long time_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public long Time {
        get { return time_; }
        set {
          time_ = value;
        }
      }

      /// <summary>Field number for the "Level" field.</summary>
      public const int LevelFieldNumber = 3;
      private int level_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int Level {
        get { return level_; }
        set {
          level_ = value;
        }
      }

      /// <summary>Field number for the "type" field.</summary>
      public const int TypeFieldNumber = 4;
      private int type_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int Type {
        get { return type_; }
        set {
          type_ = value;
        }
      }

      /// <summary>Field number for the "Num" field.</summary>
      public const int NumFieldNumber = 5;
      private long num_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public long Num {
        get { return num_; }
        set {
          num_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override bool Equals(object other) {
        return Equals(other as DistributeInfo);
      }

      /// <summary>
      /// Compares the five fields in order and returns false at the first mismatch. A null argument
      /// gives false, and the same reference gives true.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public bool Equals(DistributeInfo other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        if (DataSeqID != other.DataSeqID) return false;
        if (Time != other.Time) return false;
        if (Level != other.Level) return false;
        if (Type != other.Type) return false;
        if (Num != other.Num) return false;
        return true;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override int GetHashCode() {
        int hash = 1;
        if (DataSeqID != 0L) hash ^= DataSeqID.GetHashCode();
        if (Time != 0L) hash ^= Time.GetHashCode();
        if (Level != 0) hash ^= Level.GetHashCode();
        if (Type != 0) hash ^= Type.GetHashCode();
        if (Num != 0L) hash ^= Num.GetHashCode();
        return hash;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override string ToString() {
        return pb::JsonFormatter.ToDiagnosticString(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void WriteTo(pb::CodedOutputStream output) {
        if (DataSeqID != 0L) {
          output.WriteRawTag(8);
          output.WriteInt64(DataSeqID);
        }
        if (Time != 0L) {
          output.WriteRawTag(16);
          output.WriteInt64(Time);
        }
        if (Level != 0) {
          output.WriteRawTag(24);
          output.WriteInt32(Level);
        }
        if (Type != 0) {
          output.WriteRawTag(32);
          output.WriteInt32(Type);
        }
        if (Num != 0L) {
          output.WriteRawTag(40);
          output.WriteInt64(Num);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int CalculateSize() {
        int size = 0;
        if (DataSeqID != 0L) {
          size += 1 + pb::CodedOutputStream.ComputeInt64Size(DataSeqID);
        }
        if (Time != 0L) {
          size += 1 + pb::CodedOutputStream.ComputeInt64Size(Time);
        }
        if (Level != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
        }
        if (Type != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
        }
        if (Num != 0L) {
          size += 1 + pb::CodedOutputStream.ComputeInt64Size(Num);
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void MergeFrom(DistributeInfo other) {
        if (other == null) {
          return;
        }
        if (other.DataSeqID != 0L) {
          DataSeqID = other.DataSeqID;
        }
        if (other.Time != 0L) {
          Time = other.Time;
        }
        if (other.Level != 0) {
          Level = other.Level;
        }
        if (other.Type != 0) {
          Type = other.Type;
        }
        if (other.Num != 0L) {
          Num = other.Num;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
            default:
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
              Level = input.ReadInt32();
              break;
            }
            case 32: {
              Type = input.ReadInt32();
              break;
            }
            case 40: {
              Num = input.ReadInt64();
              break;
            }
          }
        }
      }

    }

}
