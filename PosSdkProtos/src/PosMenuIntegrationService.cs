/*
 * Defines four protocol buffer message classes for a POS menu integration service: a health-status
 * request and response, an integration request and a menu-for-concession request. Each class keeps
 * its fields privately and writes them to the binary wire format in InternalWriteTo. CalculateSize
 * predicts that byte count, and InternalMergeFrom reads the fields back; the library reaches it
 * through the public MergeFrom(CodedInputStream) and the static Parser. The three requests carry a
 * nested PosIntegrationConfig as field 1, MenuForConcessionRequest adds a concession id string as
 * field 2, and the response carries a HealthStatus enum. Fields holding their default value are
 * skipped when writing, and unrecognised field numbers are kept in an unknown-field set so they
 * survive a parse-and-write round trip.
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
///Request message for the GetHealthStatus RPC.
/// </summary>
public sealed class GetHealthStatusRequest : pb::IMessage<GetHealthStatusRequest>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared parser whose factory builds a fresh empty message for every parse, so parsed instances
  /// never share field state.
  /// </summary>
  private static readonly pb::MessageParser<GetHealthStatusRequest> _parser = new pb::MessageParser<GetHealthStatusRequest>(() => new GetHealthStatusRequest());
  /// <summary>
  /// Holds wire fields whose tags this class does not handle. It stays null until the first such
  /// field arrives and is written back after the known fields, so that data is not lost.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<GetHealthStatusRequest> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Finds this message's descriptor by position, taking entry 1 of the message types in the file
    // descriptor held by PosMenuIntegrationServiceReflection. The index must match the message
    // order in that descriptor, or reflection and JSON formatting would describe the wrong type.
    get { return global::Pos.Sdk.Protos.PosMenuIntegrationServiceReflection.Descriptor.MessageTypes[1]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public GetHealthStatusRequest() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public GetHealthStatusRequest(GetHealthStatusRequest other) : this() {
    // The nested config is deep-copied through its own Clone, so later edits to the copy never
    // reach the original; a null config stays null.
    posIntegrationConfig_ = other.posIntegrationConfig_ != null ? other.posIntegrationConfig_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public GetHealthStatusRequest Clone() {
    // Returns an independent copy by way of the copy constructor above.
    return new GetHealthStatusRequest(this);
  }

  /// <summary>Field number for the "pos_integration_config" field.</summary>
  public const int PosIntegrationConfigFieldNumber = 1;
  /// <summary>
  /// Field 1, a nested message, where null means absent. Writing, sizing, hashing and merging all
  /// test for null before touching it.
  /// </summary>
  private global::Pos.Sdk.Protos.PosIntegrationConfig posIntegrationConfig_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::Pos.Sdk.Protos.PosIntegrationConfig PosIntegrationConfig {
    get { return posIntegrationConfig_; }
    set {
      // Accepts null, which clears the field. The reference is stored as given, so the caller's
      // object is shared with this message.
      posIntegrationConfig_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    // The `as` cast yields null for any other type, and the typed overload then returns false.
    return Equals(other as GetHealthStatusRequest);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(GetHealthStatusRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals treats two null configs as equal and otherwise defers to the config's own
    // Equals, so the comparison is by value, not by reference.
    if (!object.Equals(PosIntegrationConfig, other.PosIntegrationConfig)) return false;
    // Unknown fields take part in equality, so two messages with the same config but different
    // unrecognised wire data compare unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // Starts at 1 and XORs in each present part. An absent config contributes nothing, so messages
    // that are Equal also hash equally.
    if (posIntegrationConfig_ != null) hash ^= PosIntegrationConfig.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    // Renders the message as JSON text for logs and debugging.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // Hands the message to the library, which calls InternalWriteTo below with a write context
    // over this stream.
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (posIntegrationConfig_ != null) {
      // Tag 10 is field number 1 shifted left by three and ORed with wire type 2
      // (length-delimited): (1 << 3) | 2 = 10.
      output.WriteRawTag(10);
      // WriteMessage writes the nested message's byte length first, then its body.
      output.WriteMessage(PosIntegrationConfig);
    }
    if (_unknownFields != null) {
      // Unknown fields go out after the known ones, in the order they were read.
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (posIntegrationConfig_ != null) {
      // Counts one byte for tag 10 plus the nested message's length prefix and body; a 20-byte
      // config costs 1 + 1 + 20 = 22 bytes. This must stay in step with InternalWriteTo, because
      // the library sizes its output from this value.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(PosIntegrationConfig);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(GetHealthStatusRequest other) {
    // Merging from null does nothing rather than throwing.
    if (other == null) {
      return;
    }
    // A present config is merged field by field into this message's config, creating an empty one
    // first if needed, instead of replacing it. An absent config in other leaves ours untouched.
    if (other.posIntegrationConfig_ != null) {
      if (posIntegrationConfig_ == null) {
        PosIntegrationConfig = new global::Pos.Sdk.Protos.PosIntegrationConfig();
      }
      PosIntegrationConfig.MergeFrom(other.PosIntegrationConfig);
    }
    // Combines the unknown fields of both sides. The result is assigned back because the set may
    // be created here when ours was still null.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // Lets the library parse the stream and call InternalMergeFrom below. Existing field values
    // are merged into, not cleared first.
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or of the current length-limited message, which
    // ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag other than 10 is stored rather than dropped, so fields this class does not
          // know are kept.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // Repeated occurrences of field 1 in one input merge into the same config object, as the
          // wire format requires for embedded messages.
          if (posIntegrationConfig_ == null) {
            PosIntegrationConfig = new global::Pos.Sdk.Protos.PosIntegrationConfig();
          }
          input.ReadMessage(PosIntegrationConfig);
          break;
        }
      }
    }
  }
}

/// <summary>
///Response message for the GetHealthStatus RPC.
/// </summary>
public sealed class GetHealthStatusResponse : pb::IMessage<GetHealthStatusResponse>
    , pb::IBufferMessage
{
  /// <summary>
  /// Parser for responses; each parse starts from a new instance whose status is
  /// HealthStatus.Unspecified.
  /// </summary>
  private static readonly pb::MessageParser<GetHealthStatusResponse> _parser = new pb::MessageParser<GetHealthStatusResponse>(() => new GetHealthStatusResponse());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<GetHealthStatusResponse> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Entry 2 of the file descriptor's message types; the position must match this message.
    get { return global::Pos.Sdk.Protos.PosMenuIntegrationServiceReflection.Descriptor.MessageTypes[2]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public GetHealthStatusResponse() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public GetHealthStatusResponse(GetHealthStatusResponse other) : this() {
    // The enum is a value type, so plain assignment copies it.
    status_ = other.status_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public GetHealthStatusResponse Clone() {
    return new GetHealthStatusResponse(this);
  }

  /// <summary>Field number for the "status" field.</summary>
  public const int StatusFieldNumber = 1;
  /// <summary>
  /// Starts at HealthStatus.Unspecified. The code below treats a Status whose numeric value is 0 as
  /// unset and never writes it.
  /// </summary>
  private global::Pos.Sdk.Protos.HealthStatus status_ = global::Pos.Sdk.Protos.HealthStatus.Unspecified;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::Pos.Sdk.Protos.HealthStatus Status {
    get { return status_; }
    set {
      status_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as GetHealthStatusResponse);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(GetHealthStatusResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Enum values are compared by number, so a status with no named member still compares
    // correctly.
    if (Status != other.Status) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // A zero status adds nothing to the hash, matching how it is left off the wire.
    if (Status != 0) hash ^= Status.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (Status != 0) {
      // Tag 8 is field 1 with wire type 0 (varint): (1 << 3) | 0 = 8.
      output.WriteRawTag(8);
      // The enum is written as its integer value in varint form.
      output.WriteEnum((int) Status);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (Status != 0) {
      // Counts one tag byte plus the varint size of the number. A value below 128 takes one byte,
      // so such a status costs 2 bytes; a negative value takes ten varint bytes.
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(GetHealthStatusResponse other) {
    if (other == null) {
      return;
    }
    // The status is overwritten only when other's status is non-zero, so merging a default
    // response never resets a status already set here.
    if (other.Status != 0) {
      Status = other.Status;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // The number read is cast straight to HealthStatus, so a value without a named member is
          // kept rather than rejected. A later tag 8 in the same input overwrites an earlier one.
          Status = (global::Pos.Sdk.Protos.HealthStatus) input.ReadEnum();
          break;
        }
      }
    }
  }
}

/// <summary>
/// Request carrying only a PosIntegrationConfig as field 1. Its copy, merge, equality and wire
/// rules match GetHealthStatusRequest, so given the same config and unknown fields both encode to
/// identical bytes.
/// </summary>
public sealed class IntegrationRequest : pb::IMessage<IntegrationRequest>
    , pb::IBufferMessage
{
  private static readonly pb::MessageParser<IntegrationRequest> _parser = new pb::MessageParser<IntegrationRequest>(() => new IntegrationRequest());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<IntegrationRequest> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Entry 3 of the file descriptor's message types; the position must match this message.
    get { return global::Pos.Sdk.Protos.PosMenuIntegrationServiceReflection.Descriptor.MessageTypes[3]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public IntegrationRequest() {
  }

  /// <summary>Field number for the "pos_integration_config" field.</summary>
  public const int PosIntegrationConfigFieldNumber = 1;
  /// <summary>
  /// Null means the config is absent; the copy constructor below deep-copies it when present.
  /// </summary>
  private global::Pos.Sdk.Protos.PosIntegrationConfig posIntegrationConfig_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public IntegrationRequest(IntegrationRequest other) : this() {
    // Cloning the config keeps the copy independent of the source message.
    posIntegrationConfig_ = other.posIntegrationConfig_ != null ? other.posIntegrationConfig_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public IntegrationRequest Clone() {
    return new IntegrationRequest(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::Pos.Sdk.Protos.PosIntegrationConfig PosIntegrationConfig {
    get { return posIntegrationConfig_; }
    set {
      // Stores the reference as given; assigning null clears field 1.
      posIntegrationConfig_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as IntegrationRequest);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(IntegrationRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Two absent configs count as equal, and present ones are compared by value.
    if (!object.Equals(PosIntegrationConfig, other.PosIntegrationConfig)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // An absent config leaves the hash at its starting value apart from unknown fields.
    if (posIntegrationConfig_ != null) hash ^= PosIntegrationConfig.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (posIntegrationConfig_ != null) {
      // Same tag 10 layout as in GetHealthStatusRequest: field 1 with a length prefix before the
      // nested bytes.
      output.WriteRawTag(10);
      output.WriteMessage(PosIntegrationConfig);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (posIntegrationConfig_ != null) {
      // One byte for the tag plus the nested message's length prefix and body; it must agree with
      // InternalWriteTo.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(PosIntegrationConfig);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(IntegrationRequest other) {
    if (other == null) {
      return;
    }
    // Merges other's config into ours instead of replacing it, creating ours first when it is
    // null.
    if (other.posIntegrationConfig_ != null) {
      if (posIntegrationConfig_ == null) {
        PosIntegrationConfig = new global::Pos.Sdk.Protos.PosIntegrationConfig();
      }
      PosIntegrationConfig.MergeFrom(other.PosIntegrationConfig);
    }
    // Keeps unrecognised fields from both messages and stores the combined set.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // The loop runs until ReadTag reports the end of the input with 0.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unrecognised tags are preserved so they are written back by InternalWriteTo.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // Allocates the config only once, so several occurrences of field 1 merge together.
          if (posIntegrationConfig_ == null) {
            PosIntegrationConfig = new global::Pos.Sdk.Protos.PosIntegrationConfig();
          }
          input.ReadMessage(PosIntegrationConfig);
          break;
        }
      }
    }
  }
}

/// <summary>
/// Request carrying a PosIntegrationConfig as field 1 and a concession id string as field 2.
/// </summary>
public sealed class MenuForConcessionRequest : pb::IMessage<MenuForConcessionRequest>
    , pb::IBufferMessage
{
  private static readonly pb::MessageParser<MenuForConcessionRequest> _parser = new pb::MessageParser<MenuForConcessionRequest>(() => new MenuForConcessionRequest());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<MenuForConcessionRequest> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Entry 4 of the file descriptor's message types; the position must match this message.
    get { return global::Pos.Sdk.Protos.PosMenuIntegrationServiceReflection.Descriptor.MessageTypes[4]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public MenuForConcessionRequest() {
  }

  /// <summary>Field number for the "pos_integration_config" field.</summary>
  public const int PosIntegrationConfigFieldNumber = 1;
  /// <summary>
  /// Null means the config is absent; the copy constructor below deep-copies it.
  /// </summary>
  private global::Pos.Sdk.Protos.PosIntegrationConfig posIntegrationConfig_;

  /// <summary>Field number for the "concession_id" field.</summary>
  public const int ConcessionIdFieldNumber = 2;
  /// <summary>
  /// Starts as the empty string, never null, so the Length checks below are always safe. An empty
  /// id counts as unset and is not written.
  /// </summary>
  private string concessionId_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public MenuForConcessionRequest(MenuForConcessionRequest other) : this() {
    posIntegrationConfig_ = other.posIntegrationConfig_ != null ? other.posIntegrationConfig_.Clone() : null;
    // .NET strings are immutable, so sharing the reference has the same effect as copying it.
    concessionId_ = other.concessionId_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public MenuForConcessionRequest Clone() {
    return new MenuForConcessionRequest(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::Pos.Sdk.Protos.PosIntegrationConfig PosIntegrationConfig {
    get { return posIntegrationConfig_; }
    set {
      posIntegrationConfig_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string ConcessionId {
    get { return concessionId_; }
    set {
      // CheckNotNull throws ArgumentNullException for null, which keeps the never-null rule the
      // Length checks rely on; assign "" to clear the id.
      concessionId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as MenuForConcessionRequest);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(MenuForConcessionRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(PosIntegrationConfig, other.PosIntegrationConfig)) return false;
    // The string != operator compares ordinally and case-sensitively, so ids differing only in
    // case are unequal.
    if (ConcessionId != other.ConcessionId) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    if (posIntegrationConfig_ != null) hash ^= PosIntegrationConfig.GetHashCode();
    // An empty id adds nothing to the hash, matching how it is left off the wire.
    if (ConcessionId.Length != 0) hash ^= ConcessionId.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (posIntegrationConfig_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(PosIntegrationConfig);
    }
    if (ConcessionId.Length != 0) {
      // Tag 18 is field 2 with wire type 2: (2 << 3) | 2 = 18. The string follows as a length
      // prefix and UTF-8 bytes.
      output.WriteRawTag(18);
      output.WriteString(ConcessionId);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (posIntegrationConfig_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(PosIntegrationConfig);
    }
    if (ConcessionId.Length != 0) {
      // Counts bytes, not characters: "abc" costs 1 tag + 1 length + 3 bytes = 5, while non-ASCII
      // characters take more than one UTF-8 byte each.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ConcessionId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(MenuForConcessionRequest other) {
    if (other == null) {
      return;
    }
    if (other.posIntegrationConfig_ != null) {
      if (posIntegrationConfig_ == null) {
        PosIntegrationConfig = new global::Pos.Sdk.Protos.PosIntegrationConfig();
      }
      PosIntegrationConfig.MergeFrom(other.PosIntegrationConfig);
    }
    // Only a non-empty id overwrites ours, so a merge can never clear an id already set.
    if (other.ConcessionId.Length != 0) {
      ConcessionId = other.ConcessionId;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          if (posIntegrationConfig_ == null) {
            PosIntegrationConfig = new global::Pos.Sdk.Protos.PosIntegrationConfig();
          }
          input.ReadMessage(PosIntegrationConfig);
          break;
        }
        case 18: {
          // A later tag 18 replaces an earlier value, unlike field 1, which merges. The setter's
          // null check never fires here because ReadString returns a string.
          ConcessionId = input.ReadString();
          break;
        }
      }
    }
  }
}
#endregion

}

#endregion Designer generated code
