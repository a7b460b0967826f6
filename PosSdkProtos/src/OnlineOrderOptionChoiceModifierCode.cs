/*
 * A protobuf message holding two strings and an enum, with its own wire encoding, decoding,
 * equality, hashing and merge logic. Parsing goes through Parser or MergeFrom(CodedInputStream)
 * into InternalMergeFrom, and writing goes through WriteTo into InternalWriteTo, with
 * CalculateSize giving the matching byte count. A field holding its default value (an empty string
 * or the zero enum) is not written, counted, hashed or copied by MergeFrom. Tags the parser does
 * not handle are kept in _unknownFields and written back out.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pos.Sdk.Protos {
#region Messages
public sealed class OnlineOrderOptionChoiceModifierCode : pb::IMessage<OnlineOrderOptionChoiceModifierCode>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared parser whose factory makes an empty instance for parsing to fill.
  /// </summary>
  private static readonly pb::MessageParser<OnlineOrderOptionChoiceModifierCode> _parser = new pb::MessageParser<OnlineOrderOptionChoiceModifierCode>(() => new OnlineOrderOptionChoiceModifierCode());
  /// <summary>
  /// Holds data read under tags this type does not handle; it stays null until such data is seen or
  /// merged in, and every member checks for null before using it.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<OnlineOrderOptionChoiceModifierCode> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Pos.Sdk.Protos.PosOnlineOrderIntegrationServiceReflection.Descriptor.MessageTypes[10]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public OnlineOrderOptionChoiceModifierCode() {
  }

  /// <summary>
  /// Copy constructor behind Clone. The strings and the enum are assigned directly, while the
  /// unknown fields are cloned so the copy does not share that set with the source.
  /// </summary>
  public OnlineOrderOptionChoiceModifierCode(OnlineOrderOptionChoiceModifierCode other) : this() {
    modifierCodeId_ = other.modifierCodeId_;
    modifierCodePosData_ = other.modifierCodePosData_;
    behavior_ = other.behavior_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public OnlineOrderOptionChoiceModifierCode Clone() {
    return new OnlineOrderOptionChoiceModifierCode(this);
  }

  /// <summary>Field number for the "modifier_code_id" field.</summary>
  public const int ModifierCodeIdFieldNumber = 1;
  private string modifierCodeId_ = "";
  public string ModifierCodeId {
    get { return modifierCodeId_; }
    set {
      // A null value is rejected with ArgumentNullException, so the getter never returns null; the
      // empty string serves as the unset state and is left off the wire.
      modifierCodeId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "modifier_code_pos_data" field.</summary>
  public const int ModifierCodePosDataFieldNumber = 2;
  private string modifierCodePosData_ = "";
  public string ModifierCodePosData {
    get { return modifierCodePosData_; }
    set {
      modifierCodePosData_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "behavior" field.</summary>
  public const int BehaviorFieldNumber = 3;
  private global::Pos.Sdk.Protos.ModifierCodeBehavior behavior_;
  public global::Pos.Sdk.Protos.ModifierCodeBehavior Behavior {
    get { return behavior_; }
    set {
      behavior_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as OnlineOrderOptionChoiceModifierCode);
  }

  public bool Equals(OnlineOrderOptionChoiceModifierCode other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // The != operator compares strings ordinally, so two values that differ only in letter case
    // are unequal.
    if (ModifierCodeId != other.ModifierCodeId) return false;
    if (ModifierCodePosData != other.ModifierCodePosData) return false;
    if (Behavior != other.Behavior) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // The hash starts at 1 and XORs in only the non-default fields. An empty id therefore
    // contributes nothing, which stays consistent with Equals treating two empty ids as equal.
    if (ModifierCodeId.Length != 0) hash ^= ModifierCodeId.GetHashCode();
    if (ModifierCodePosData.Length != 0) hash ^= ModifierCodePosData.GetHashCode();
    if (Behavior != default(global::Pos.Sdk.Protos.ModifierCodeBehavior)) hash ^= Behavior.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Each tag byte is the field number shifted left three bits plus the wire type. Tag 10 is
    // field 1 length-delimited, 18 is field 2 length-delimited, and 24 is field 3 as a varint.
    if (ModifierCodeId.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(ModifierCodeId);
    }
    if (ModifierCodePosData.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(ModifierCodePosData);
    }
    if (Behavior != default(global::Pos.Sdk.Protos.ModifierCodeBehavior)) {
      output.WriteRawTag(24);
      output.WriteEnum((int) Behavior);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (ModifierCodeId.Length != 0) {
      // One tag byte plus ComputeStringSize, which counts the length prefix and the UTF-8 bytes;
      // for "abc" the total is 1 + 1 + 3 = 5.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ModifierCodeId);
    }
    if (ModifierCodePosData.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ModifierCodePosData);
    }
    if (Behavior != default(global::Pos.Sdk.Protos.ModifierCodeBehavior)) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Behavior);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(OnlineOrderOptionChoiceModifierCode other) {
    if (other == null) {
      return;
    }
    // Only non-empty or non-zero values overwrite, so a merge can never reset a field back to its
    // default.
    if (other.ModifierCodeId.Length != 0) {
      ModifierCodeId = other.ModifierCodeId;
    }
    if (other.ModifierCodePosData.Length != 0) {
      ModifierCodePosData = other.ModifierCodePosData;
    }
    if (other.Behavior != default(global::Pos.Sdk.Protos.ModifierCodeBehavior)) {
      Behavior = other.Behavior;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop; if a field appears twice,
    // the last value read wins.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          ModifierCodeId = input.ReadString();
          break;
        }
        case 18: {
          ModifierCodePosData = input.ReadString();
          break;
        }
        case 24: {
          // An enum number with no named member survives the cast as that integer rather than
          // being rejected.
          Behavior = (global::Pos.Sdk.Protos.ModifierCodeBehavior) input.ReadEnum();
          break;
        }
      }
    }
  }
}
#endregion
}
