/*
 * Holds a protobuf message whose single choice, combo_family_member, is either a menu combo id or
 * a menu item id, and turns it to and from the protobuf wire format. Both string fields share one
 * object slot and a case marker, so setting either one replaces the other, and the case marker
 * tells which one is live. Serialization (InternalWriteTo, CalculateSize) and parsing
 * (InternalMergeFrom) work only from that case marker. Wire fields the class does not know are
 * kept in _unknownFields and written back out unchanged.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pos.Sdk.Protos {

#region Messages
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
public sealed class MenuComboFamilyMember : pb::IMessage<MenuComboFamilyMember>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared parser whose factory builds an empty message for each parse, then fills it through
  /// MergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<MenuComboFamilyMember> _parser = new pb::MessageParser<MenuComboFamilyMember>(() => new MenuComboFamilyMember());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<MenuComboFamilyMember> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Looks the type up by its position among the message types in the file descriptor held by
    // MenuReflection, so it depends on that order staying the same.
    get { return global::Pos.Sdk.Protos.MenuReflection.Descriptor.MessageTypes[28]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public MenuComboFamilyMember() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public MenuComboFamilyMember(MenuComboFamilyMember other) : this() {
    // Copies only the active case, through its setter, so the case marker follows. When other is
    // None, both fields stay unset; the shared string can be reused because .NET strings are
    // immutable.
    switch (other.ComboFamilyMemberCase) {
      case ComboFamilyMemberOneofCase.MenuComboId:
        MenuComboId = other.MenuComboId;
        break;
      case ComboFamilyMemberOneofCase.MenuItemId:
        MenuItemId = other.MenuItemId;
        break;
    }

    // Gives the copy its own unknown-field set, so merging into the copy does not change the
    // source.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public MenuComboFamilyMember Clone() {
    return new MenuComboFamilyMember(this);
  }

  /// <summary>Field number for the "menu_combo_id" field.</summary>
  public const int MenuComboIdFieldNumber = 1;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string MenuComboId {
    // Returns "" both when nothing is set and when the other case is set, so an empty id cannot be
    // told apart from an unset one without checking ComboFamilyMemberCase.
    get { return comboFamilyMemberCase_ == ComboFamilyMemberOneofCase.MenuComboId ? (string) comboFamilyMember_ : ""; }
    set {
      // Null throws, so the slot is never null while a case is set. Overwriting the slot is what
      // drops a MenuItemId that was set before.
      comboFamilyMember_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      comboFamilyMemberCase_ = ComboFamilyMemberOneofCase.MenuComboId;
    }
  }

  /// <summary>Field number for the "menu_item_id" field.</summary>
  public const int MenuItemIdFieldNumber = 2;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string MenuItemId {
    get { return comboFamilyMemberCase_ == ComboFamilyMemberOneofCase.MenuItemId ? (string) comboFamilyMember_ : ""; }
    set {
      comboFamilyMember_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      comboFamilyMemberCase_ = ComboFamilyMemberOneofCase.MenuItemId;
    }
  }

  /// <summary>
  /// Holds the string of whichever case is active, and null when the case is None.
  /// </summary>
  private object comboFamilyMember_;
  /// <summary>Enum of possible cases for the "combo_family_member" oneof.</summary>
  public enum ComboFamilyMemberOneofCase {
    None = 0,
    MenuComboId = 1,
    MenuItemId = 2,
  }
  private ComboFamilyMemberOneofCase comboFamilyMemberCase_ = ComboFamilyMemberOneofCase.None;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ComboFamilyMemberOneofCase ComboFamilyMemberCase {
    get { return comboFamilyMemberCase_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearComboFamilyMember() {
    // Resetting both the case and the slot keeps the rule that None always goes with null.
    comboFamilyMemberCase_ = ComboFamilyMemberOneofCase.None;
    comboFamilyMember_ = null;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as MenuComboFamilyMember);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(MenuComboFamilyMember other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // The getters give "" for inactive cases, so these two checks alone would treat an unset
    // message and one holding MenuComboId = "" as equal; the case check below separates them.
    if (MenuComboId != other.MenuComboId) return false;
    if (MenuItemId != other.MenuItemId) return false;
    if (ComboFamilyMemberCase != other.ComboFamilyMemberCase) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // Only the active case adds to the hash, and the case number is mixed in too, which matches
    // how Equals tells cases apart.
    if (comboFamilyMemberCase_ == ComboFamilyMemberOneofCase.MenuComboId) hash ^= MenuComboId.GetHashCode();
    if (comboFamilyMemberCase_ == ComboFamilyMemberOneofCase.MenuItemId) hash ^= MenuItemId.GetHashCode();
    hash ^= (int) comboFamilyMemberCase_;
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Tag 10 is field 1 shifted left by three, OR wire type 2 (length-delimited): 1<<3|2 = 10. For
    // field 2 the same rule gives 2<<3|2 = 18.
    if (comboFamilyMemberCase_ == ComboFamilyMemberOneofCase.MenuComboId) {
      output.WriteRawTag(10);
      output.WriteString(MenuComboId);
    }
    if (comboFamilyMemberCase_ == ComboFamilyMemberOneofCase.MenuItemId) {
      output.WriteRawTag(18);
      output.WriteString(MenuItemId);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (comboFamilyMemberCase_ == ComboFamilyMemberOneofCase.MenuComboId) {
      // Both tags are below 128, so each fits in one varint byte. ComputeStringSize counts the
      // UTF-8 bytes plus their length prefix; for "abc" that is 1 + 3, giving a field total of 5.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(MenuComboId);
    }
    if (comboFamilyMemberCase_ == ComboFamilyMemberOneofCase.MenuItemId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(MenuItemId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(MenuComboFamilyMember other) {
    if (other == null) {
      return;
    }
    // A case set in other overwrites whatever this message holds, even the other case. If other is
    // None, this message keeps its current value.
    switch (other.ComboFamilyMemberCase) {
      case ComboFamilyMemberOneofCase.MenuComboId:
        MenuComboId = other.MenuComboId;
        break;
      case ComboFamilyMemberOneofCase.MenuItemId:
        MenuItemId = other.MenuItemId;
        break;
    }

    // Adds other's unknown fields to this message's own set instead of replacing it.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Keeps any unrecognized field so a later write sends it on unchanged.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // If the input carries both fields, whichever comes last wins, because each setter
          // replaces the shared slot.
          MenuComboId = input.ReadString();
          break;
        }
        case 18: {
          MenuItemId = input.ReadString();
          break;
        }
      }
    }
  }
}
#endregion

}
#endregion Designer generated code
