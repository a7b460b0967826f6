/*
 * Protocol Buffers message classes for one part of an integration manifest. The first class is a
 * wrapper that holds at most one of four kinds of config field definition. The second class is the
 * boolean kind, with a default value, type, required flag, label, invisibility flag and tooltip.
 * Each class gets its schema from the shared ManifestReflection descriptor by index, writes itself
 * through IBufferMessage.InternalWriteTo, sizes itself with the matching CalculateSize, and reads
 * itself back through InternalMergeFrom. Fields still at their defaults (false, empty string, no
 * oneof case) are neither written nor merged. Tags not recognized here are kept in _unknownFields
 * and written back out.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pos.Sdk.Protos {

  #region Messages
  /// <summary>
  /// Oneof container: field_ holds whichever member is set and fieldCase_ records which one, so
  /// setting any member replaces the one set before it.
  /// </summary>
  public sealed class IntegrationManifestConfigFieldDefinition : pb::IMessage<IntegrationManifestConfigFieldDefinition>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Each non-None value equals the field number of its member, which is why GetHashCode can fold
    /// the case into the hash as a plain int; None means no member is set.
    /// </summary>
    public enum FieldOneofCase {
      None = 0,
      BoolField = 1,
      TextField = 2,
      SelectField = 3,
      MultiSelectField = 4,
    }

    /// <summary>
    /// Shared parser whose factory creates a fresh empty instance for each parse, so parsed
    /// messages never share state.
    /// </summary>
    private static readonly pb::MessageParser<IntegrationManifestConfigFieldDefinition> _parser = new pb::MessageParser<IntegrationManifestConfigFieldDefinition>(() => new IntegrationManifestConfigFieldDefinition());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<IntegrationManifestConfigFieldDefinition> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 5 is this message's position among the file descriptor's message types; it must stay
      // in step with the order that descriptor lists its messages, or reflection and JSON
      // formatting would see the wrong schema.
      get { return global::Pos.Sdk.Protos.ManifestReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Holds fields read from the wire whose tags no case here handles, so they survive a
    /// parse-and-write round trip; it is null until one is seen.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public IntegrationManifestConfigFieldDefinition() {
    }

    /// <summary>
    /// Deep copy: only the active member is cloned, so the copy never shares a nested message with
    /// the original; with no case set the switch matches nothing and the copy stays empty.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public IntegrationManifestConfigFieldDefinition(IntegrationManifestConfigFieldDefinition other) : this() {
      switch (other.FieldCase) {
        case FieldOneofCase.BoolField:
          BoolField = other.BoolField.Clone();
          break;
        case FieldOneofCase.TextField:
          TextField = other.TextField.Clone();
          break;
        case FieldOneofCase.SelectField:
          SelectField = other.SelectField.Clone();
          break;
        case FieldOneofCase.MultiSelectField:
          MultiSelectField = other.MultiSelectField.Clone();
          break;
      }

      // Unknown fields are cloned as well, so later merges into the copy don't change the
      // original's set.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public IntegrationManifestConfigFieldDefinition Clone() {
      return new IntegrationManifestConfigFieldDefinition(this);
    }

    /// <summary>Field number for the "bool_field" field.</summary>
    public const int BoolFieldFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Pos.Sdk.Protos.IntegrationManifestConfigBooleanFieldDefinition BoolField {
      // Returns null unless BoolField is the active case, so reading an inactive member never
      // attempts a bad cast of field_.
      get { return fieldCase_ == FieldOneofCase.BoolField ? (global::Pos.Sdk.Protos.IntegrationManifestConfigBooleanFieldDefinition) field_ : null; }
      set {
        field_ = value;
        // Assigning null clears the whole oneof, not only this member: if SelectField is active
        // and BoolField is set to null, field_ becomes null and the case becomes None, dropping
        // SelectField.
        fieldCase_ = value == null ? FieldOneofCase.None : FieldOneofCase.BoolField;
      }
    }

    /// <summary>Field number for the "text_field" field.</summary>
    public const int TextFieldFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Pos.Sdk.Protos.IntegrationManifestConfigTextFieldDefinition TextField {
      // Same pattern as BoolField: null whenever another case, or none, is active.
      get { return fieldCase_ == FieldOneofCase.TextField ? (global::Pos.Sdk.Protos.IntegrationManifestConfigTextFieldDefinition) field_ : null; }
      set {
        field_ = value;
        // A non-null value makes TextField the active case and discards whatever member was set
        // before.
        fieldCase_ = value == null ? FieldOneofCase.None : FieldOneofCase.TextField;
      }
    }

    /// <summary>Field number for the "select_field" field.</summary>
    public const int SelectFieldFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Pos.Sdk.Protos.IntegrationManifestConfigSelectFieldDefinition SelectField {
      // Null unless SelectField is the active case.
      get { return fieldCase_ == FieldOneofCase.SelectField ? (global::Pos.Sdk.Protos.IntegrationManifestConfigSelectFieldDefinition) field_ : null; }
      set {
        field_ = value;
        fieldCase_ = value == null ? FieldOneofCase.None : FieldOneofCase.SelectField;
      }
    }

    /// <summary>Field number for the "multi_select_field" field.</summary>
    public const int MultiSelectFieldFieldNumber = 4;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Pos.Sdk.Protos.IntegrationManifestConfigMultiSelectFieldDefinition MultiSelectField {
      // Null unless MultiSelectField is the active case.
      get { return fieldCase_ == FieldOneofCase.MultiSelectField ? (global::Pos.Sdk.Protos.IntegrationManifestConfigMultiSelectFieldDefinition) field_ : null; }
      set {
        field_ = value;
        fieldCase_ = value == null ? FieldOneofCase.None : FieldOneofCase.MultiSelectField;
      }
    }

    /// <summary>
    /// Typed as object because it may hold any of the four member types; its runtime type always
    /// matches fieldCase_, which the getters rely on when they cast.
    /// </summary>
    private object field_;
    private FieldOneofCase fieldCase_ = FieldOneofCase.None;
    /// <summary>Enum of possible cases for the "field" oneof.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public FieldOneofCase FieldCase {
      // Read-only to callers; the case changes only through the member setters or ClearField.
      get { return fieldCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearField() {
      // Resets both the case and the stored value together, keeping field_ and fieldCase_
      // consistent.
      fieldCase_ = FieldOneofCase.None;
      field_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // Any object that is not this message type turns into null here, and the typed overload
      // returns false for it.
      return Equals(other as IntegrationManifestConfigFieldDefinition);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(IntegrationManifestConfigFieldDefinition other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Inactive members read as null on both sides, and object.Equals(null, null) is true, so
      // only the active member is really compared; the FieldCase check then catches two messages
      // that are both empty or set differently.
      if (!object.Equals(BoolField, other.BoolField)) return false;
      if (!object.Equals(TextField, other.TextField)) return false;
      if (!object.Equals(SelectField, other.SelectField)) return false;
      if (!object.Equals(MultiSelectField, other.MultiSelectField)) return false;
      if (FieldCase != other.FieldCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the active member's hash and the case number; an empty message
      // with no unknown fields hashes to 1 ^ 0 = 1, and one with TextField set adds the member's
      // hash XOR 2.
      int hash = 1;
      if (fieldCase_ == FieldOneofCase.BoolField) hash ^= BoolField.GetHashCode();
      if (fieldCase_ == FieldOneofCase.TextField) hash ^= TextField.GetHashCode();
      if (fieldCase_ == FieldOneofCase.SelectField) hash ^= SelectField.GetHashCode();
      if (fieldCase_ == FieldOneofCase.MultiSelectField) hash ^= MultiSelectField.GetHashCode();
      hash ^= (int) fieldCase_;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Produces a diagnostic JSON string through the library's formatter, using the descriptor
      // above for field names.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Delegates to the buffer-based writer, which calls InternalWriteTo below.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each tag is the field number shifted left three bits with wire type 2 (length-delimited):
      // 1 gives 10, 2 gives 18, 3 gives 26, 4 gives 34. Only the active member is written, so the
      // output holds at most one of them.
      if (fieldCase_ == FieldOneofCase.BoolField) {
        output.WriteRawTag(10);
        output.WriteMessage(BoolField);
      }
      if (fieldCase_ == FieldOneofCase.TextField) {
        output.WriteRawTag(18);
        output.WriteMessage(TextField);
      }
      if (fieldCase_ == FieldOneofCase.SelectField) {
        output.WriteRawTag(26);
        output.WriteMessage(SelectField);
      }
      if (fieldCase_ == FieldOneofCase.MultiSelectField) {
        output.WriteRawTag(34);
        output.WriteMessage(MultiSelectField);
      }
      if (_unknownFields != null) {
        // Unknown fields go after the known ones, in the order they were kept.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must follow the same conditions as InternalWriteTo: each active member costs one tag byte
      // (all four tags fit in one varint byte) plus ComputeMessageSize, which counts the length
      // prefix and the nested message's bytes.
      int size = 0;
      if (fieldCase_ == FieldOneofCase.BoolField) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BoolField);
      }
      if (fieldCase_ == FieldOneofCase.TextField) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TextField);
      }
      if (fieldCase_ == FieldOneofCase.SelectField) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SelectField);
      }
      if (fieldCase_ == FieldOneofCase.MultiSelectField) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MultiSelectField);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(IntegrationManifestConfigFieldDefinition other) {
      // A null source is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // If both messages have the same case, the source member is merged into the existing one. If
      // the cases differ, the getter here returns null, so a new instance is set, the case
      // switches and the old member is dropped; for example, merging a BoolField source into a
      // message holding TextField leaves only BoolField.
      switch (other.FieldCase) {
        case FieldOneofCase.BoolField:
          if (BoolField == null) {
            BoolField = new global::Pos.Sdk.Protos.IntegrationManifestConfigBooleanFieldDefinition();
          }
          // Merging into an instance owned by this message, instead of assigning other.BoolField,
          // keeps the two messages from sharing a nested object.
          BoolField.MergeFrom(other.BoolField);
          break;
        case FieldOneofCase.TextField:
          if (TextField == null) {
            TextField = new global::Pos.Sdk.Protos.IntegrationManifestConfigTextFieldDefinition();
          }
          TextField.MergeFrom(other.TextField);
          break;
        case FieldOneofCase.SelectField:
          if (SelectField == null) {
            SelectField = new global::Pos.Sdk.Protos.IntegrationManifestConfigSelectFieldDefinition();
          }
          SelectField.MergeFrom(other.SelectField);
          break;
        case FieldOneofCase.MultiSelectField:
          if (MultiSelectField == null) {
            MultiSelectField = new global::Pos.Sdk.Protos.IntegrationManifestConfigMultiSelectFieldDefinition();
          }
          MultiSelectField.MergeFrom(other.MultiSelectField);
          break;
      }

      // Unknown fields from both messages are combined.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Delegates to the buffer-based reader, which calls InternalMergeFrom below, merging into
      // the current contents instead of replacing them.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag yields 0 at the end of the current input or message limit, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag without a case, including a known field number sent with an unexpected wire
            // type, is stored as an unknown field instead of failing the parse.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A fresh builder is filled from the existing BoolField only when that is already the
            // active case, so repeated occurrences of tag 10 merge together, while a BoolField
            // arriving after another member replaces it.
            global::Pos.Sdk.Protos.IntegrationManifestConfigBooleanFieldDefinition subBuilder = new global::Pos.Sdk.Protos.IntegrationManifestConfigBooleanFieldDefinition();
            if (fieldCase_ == FieldOneofCase.BoolField) {
              subBuilder.MergeFrom(BoolField);
            }
            input.ReadMessage(subBuilder);
            // Assigning through the setter makes BoolField the active case.
            BoolField = subBuilder;
            break;
          }
          case 18: {
            // Same merge-or-replace handling as tag 10, for the text member.
            global::Pos.Sdk.Protos.IntegrationManifestConfigTextFieldDefinition subBuilder = new global::Pos.Sdk.Protos.IntegrationManifestConfigTextFieldDefinition();
            if (fieldCase_ == FieldOneofCase.TextField) {
              subBuilder.MergeFrom(TextField);
            }
            input.ReadMessage(subBuilder);
            TextField = subBuilder;
            break;
          }
          case 26: {
            // Same merge-or-replace handling as tag 10, for the select member.
            global::Pos.Sdk.Protos.IntegrationManifestConfigSelectFieldDefinition subBuilder = new global::Pos.Sdk.Protos.IntegrationManifestConfigSelectFieldDefinition();
            if (fieldCase_ == FieldOneofCase.SelectField) {
              subBuilder.MergeFrom(SelectField);
            }
            input.ReadMessage(subBuilder);
            SelectField = subBuilder;
            break;
          }
          case 34: {
            // Same merge-or-replace handling as tag 10, for the multi-select member.
            global::Pos.Sdk.Protos.IntegrationManifestConfigMultiSelectFieldDefinition subBuilder = new global::Pos.Sdk.Protos.IntegrationManifestConfigMultiSelectFieldDefinition();
            if (fieldCase_ == FieldOneofCase.MultiSelectField) {
              subBuilder.MergeFrom(MultiSelectField);
            }
            input.ReadMessage(subBuilder);
            MultiSelectField = subBuilder;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Flat message of scalar fields numbered 1 and 4 through 8; it has no member for numbers 2 or 3,
  /// so tags carrying them end up in _unknownFields when parsed.
  /// </summary>
  public sealed class IntegrationManifestConfigBooleanFieldDefinition : pb::IMessage<IntegrationManifestConfigBooleanFieldDefinition>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<IntegrationManifestConfigBooleanFieldDefinition> _parser = new pb::MessageParser<IntegrationManifestConfigBooleanFieldDefinition>(() => new IntegrationManifestConfigBooleanFieldDefinition());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<IntegrationManifestConfigBooleanFieldDefinition> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 6 is this message's position among the file descriptor's message types, next to the
      // wrapper at 5.
      get { return global::Pos.Sdk.Protos.ManifestReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Unknown tags read during parsing, kept for re-serialization; null until one is seen.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>Field number for the "default_value" field.</summary>
    public const int DefaultValueFieldNumber = 1;
    private bool defaultValue_;
    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 4;
    /// <summary>
    /// String fields start as empty strings and their setters reject null, so the Length checks in
    /// hashing, writing and merging never see null.
    /// </summary>
    private string type_ = "";
    /// <summary>Field number for the "required" field.</summary>
    public const int RequiredFieldNumber = 5;
    private bool required_;
    /// <summary>Field number for the "label" field.</summary>
    public const int LabelFieldNumber = 6;
    private string label_ = "";
    /// <summary>Field number for the "invisible" field.</summary>
    public const int InvisibleFieldNumber = 7;
    private bool invisible_;
    /// <summary>Field number for the "tooltip" field.</summary>
    public const int TooltipFieldNumber = 8;
    private string tooltip_ = "";

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public IntegrationManifestConfigBooleanFieldDefinition() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public IntegrationManifestConfigBooleanFieldDefinition(IntegrationManifestConfigBooleanFieldDefinition other) : this() {
      defaultValue_ = other.defaultValue_;
      type_ = other.type_;
      required_ = other.required_;
      label_ = other.label_;
      invisible_ = other.invisible_;
      tooltip_ = other.tooltip_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public IntegrationManifestConfigBooleanFieldDefinition Clone() {
      return new IntegrationManifestConfigBooleanFieldDefinition(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool DefaultValue {
      get { return defaultValue_; }
      set {
        defaultValue_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Type {
      get { return type_; }
      set {
        // CheckNotNull throws on null, keeping the never-null rule that the Length checks depend
        // on.
        type_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Required {
      get { return required_; }
      set {
        required_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Label {
      get { return label_; }
      set {
        label_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Invisible {
      get { return invisible_; }
      set {
        invisible_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Tooltip {
      get { return tooltip_; }
      set {
        tooltip_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as IntegrationManifestConfigBooleanFieldDefinition);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(IntegrationManifestConfigBooleanFieldDefinition other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares field by field; string != is an ordinal value comparison, not a reference check.
      if (DefaultValue != other.DefaultValue) return false;
      if (Type != other.Type) return false;
      if (Required != other.Required) return false;
      if (Label != other.Label) return false;
      if (Invisible != other.Invisible) return false;
      if (Tooltip != other.Tooltip) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Only fields away from their defaults take part, so a message with every field at its
      // default and no unknown fields hashes to 1; equal messages still get equal hashes because
      // defaults add nothing on either side.
      int hash = 1;
      if (DefaultValue != false) hash ^= DefaultValue.GetHashCode();
      if (Type.Length != 0) hash ^= Type.GetHashCode();
      if (Required != false) hash ^= Required.GetHashCode();
      if (Label.Length != 0) hash ^= Label.GetHashCode();
      if (Invisible != false) hash ^= Invisible.GetHashCode();
      if (Tooltip.Length != 0) hash ^= Tooltip.GetHashCode();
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
      // Tags are the field number shifted left three bits plus the wire type: bools use varint (0)
      // and strings length-delimited (2), giving 8 for field 1, 34 for 4, 40 for 5, 50 for 6, 56
      // for 7 and 66 for 8. Fields at their defaults are skipped.
      if (DefaultValue != false) {
        output.WriteRawTag(8);
        output.WriteBool(DefaultValue);
      }
      if (Type.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(Type);
      }
      if (Required != false) {
        output.WriteRawTag(40);
        output.WriteBool(Required);
      }
      if (Label.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(Label);
      }
      if (Invisible != false) {
        output.WriteRawTag(56);
        output.WriteBool(Invisible);
      }
      if (Tooltip.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(Tooltip);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must follow the same conditions as InternalWriteTo. A true bool costs one tag byte plus
      // one varint byte; a string costs one tag byte plus ComputeStringSize, which counts its
      // length prefix and UTF-8 bytes, so a seven-letter ASCII label adds 1 + 1 + 7 = 9.
      int size = 0;
      if (DefaultValue != false) {
        size += 1 + 1;
      }
      if (Type.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Type);
      }
      if (Required != false) {
        size += 1 + 1;
      }
      if (Label.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Label);
      }
      if (Invisible != false) {
        size += 1 + 1;
      }
      if (Tooltip.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Tooltip);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(IntegrationManifestConfigBooleanFieldDefinition other) {
      // A null source is a no-op.
      if (other == null) {
        return;
      }
      // Only non-default source values are copied, so a merge can never turn true back to false or
      // a non-empty string back to empty: if Required is true here and false in the source, it
      // stays true.
      if (other.DefaultValue != false) {
        DefaultValue = other.DefaultValue;
      }
      if (other.Type.Length != 0) {
        Type = other.Type;
      }
      if (other.Required != false) {
        Required = other.Required;
      }
      if (other.Label.Length != 0) {
        Label = other.Label;
      }
      if (other.Invisible != false) {
        Invisible = other.Invisible;
      }
      if (other.Tooltip.Length != 0) {
        Tooltip = other.Tooltip;
      }
      // Unknown fields from both messages are combined.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Delegates to the buffer-based reader, which calls InternalMergeFrom below.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Reads tags until ReadTag returns 0 at the end of input; when a field appears more than
      // once, the later value overwrites the earlier one.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Tags without a case, such as numbers 2 and 3 or a wrong wire type, are kept as
            // unknown fields.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            DefaultValue = input.ReadBool();
            break;
          }
          case 34: {
            // Goes through the property setter, so the never-null string rule holds for parsed
            // values too.
            Type = input.ReadString();
            break;
          }
          case 40: {
            Required = input.ReadBool();
            break;
          }
          case 50: {
            Label = input.ReadString();
            break;
          }
          case 56: {
            Invisible = input.ReadBool();
            break;
          }
          case 66: {
            Tooltip = input.ReadString();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
