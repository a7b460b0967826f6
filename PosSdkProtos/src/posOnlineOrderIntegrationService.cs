/*
 * Defines the Protocol Buffers descriptor for an online-order integration service and the
 * GetOpenCheckRequest message that carries a POS integration config, a session id and table info.
 * The static reflection class decodes an embedded descriptor once and links it to the descriptors
 * it depends on and to the CLR message types. GetOpenCheckRequest reads its own descriptor from
 * that shared registry, and its public WriteTo and MergeFrom(CodedInputStream) hand off to the
 * library, which calls back into InternalWriteTo and InternalMergeFrom. CalculateSize must count
 * exactly the bytes InternalWriteTo emits, so the two methods must change together.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pos.Sdk.Protos {

  /// <summary>Holder for reflection information generated from Protos/posOnlineOrderIntegrationService.proto</summary>
  public static partial class PosOnlineOrderIntegrationServiceReflection {
    #region Descriptor
    /// <summary>File descriptor for Protos/posOnlineOrderIntegrationService.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this property triggers the static constructor first, so callers always get a built
      // descriptor.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned once by the static constructor and never changed afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The CLR runs this once, before the first access to any static member, so every message
    /// type's Descriptor lookup sees a fully linked descriptor.
    /// </summary>
    static PosOnlineOrderIntegrationServiceReflection() {
      // The concatenated text is base64 for the serialized descriptor bytes; FromBase64String
      // throws FormatException if it is altered into invalid base64.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ci1Qcm90b3MvcG9zT25saW5lT3JkZXJJbnRlZ3JhdGlvblNlcnZpY2UucHJv",
            "dG8aHGdvb2dsZS9wcm90b2J1Zi9zdHJ1Y3QucHJvdG8aHmdvb2dsZS9wcm90",
            "b2J1Zi93cmFwcGVycy5wcm90bxofZ29vZ2xlL3Byb3RvYnVmL3RpbWVzdGFt",
            "cC5wcm90bxojUHJvdG9zL2dvb2dsZS9hcGkvYW5ub3RhdGlvbnMucHJvdG8a",
            "EFByb3Rvcy9wb3MucHJvdG8aE1Byb3Rvcy9jb21tb24ucHJvdG8aFVByb3Rv",
            "cy9sb2NhdGlvbi5wcm90bxoRUHJvdG9zL21lbnUucHJvdG8aHlNoYXJlZFBy",
            "b3Rvcy9wYXltZW50SW5mby5wcm90byJ/ChNHZXRPcGVuQ2hlY2tSZXF1ZXN0",
            "EjMKFHBvc0ludGVncmF0aW9uQ29uZmlnGAEgASgLMhUuUG9zSW50ZWdyYXRp",
            "b25Db25maWcSEQoJc2Vzc2lvbklkGAIgASgJEiAKCXRhYmxlSW5mbxgDIAEo",
            "CzINLlBvc1RhYmxlSW5mbyIfCgxQb3NUYWJsZUluZm8SDwoHdGFibGVJZBgB",
            "IAEoCSJzChFHZXRPcGVuQ2hlY2tSZXBseRIPCgdvcmRlcklkGAEgASgJEicK",
            "BnRvdGFscxgCIAEoCzIXLk9ubGluZU9yZGVyVG90YWxWYWx1ZXMSJAoLb25s",
            "aW5lT3JkZXIYAyABKAsyDy5Qb3NPbmxpbmVPcmRlciK6AQoTQWRkT3BlbkNo",
            "ZWNrUmVxdWVzdBIzChRwb3NJbnRlZ3JhdGlvbkNvbmZpZxgBIAEoCzIVLlBv",
            "c0ludGVncmF0aW9uQ29uZmlnEhEKCXNlc3Npb25JZBgCIAEoCRIgCgl0YWJs",
            "ZUluZm8YAyABKAsyDS5Qb3NUYWJsZUluZm8SDwoHb3JkZXJJZBgEIAEoCRIo",
            "CgVpdGVtcxgFIAMoCzIZLk9ubGluZU9yZGVyUHJvZHVjdENob2ljZSJNChFB",
            "ZGRPcGVuQ2hlY2tSZXBseRIPCgdvcmRlcklkGAEgASgJEicKBnRvdGFscxgC",
            "IAEoCzIXLk9ubGluZU9yZGVyVG90YWxWYWx1ZXMiuQEKFUNsb3NlT3BlbkNo",
            "ZWNrUmVxdWVzdBIzChRwb3NJbnRlZ3JhdGlvbkNvbmZpZxgBIAEoCzIVLlBv",
            "c0ludGVncmF0aW9uQ29uZmlnEhEKCXNlc3Npb25JZBgCIAEoCRIgCgl0YWJs",
            "ZUluZm8YAyABKAsyDS5Qb3NUYWJsZUluZm8SDwoHb3JkZXJJZBgEIAEoCRIl",
            "CghwYXltZW50cxgFIAMoCzITLk9ubGluZU9yZGVyUGF5bWVudCJPChNDbG9z",
            "ZU9wZW5DaGVja1JlcGx5Eg8KB29yZGVySWQYASABKAkSJwoGdG90YWxzGAIg",
            "ASgLMhcuT25saW5lT3JkZXJUb3RhbFZhbHVlcyI6Cg5Qb3NPbmxpbmVPcmRl",
            "chIoCgVpdGVtcxgBIAMoCzIZLk9ubGluZU9yZGVyUHJvZHVjdENob2ljZSKm",
            "AQoYT25saW5lT3JkZXJQcm9kdWN0Q2hvaWNlEg4KBml0ZW1JZBgBIAEoCRIQ",
            "CghxdWFudGl0eRgCIAEoBRIvCg1vcHRpb25DaG9pY2VzGAMgAygLMhguT25s",
            "aW5lT3JkZXJPcHRpb25DaG9pY2USDwoHcG9zRGF0YRgEIAEoCRIXCg9zcGVj",
            "aWFsUmVxdWVzdHMYBSABKAkSDQoFcHJpY2UYBiABKAUi0QEKF09ubGluZU9y",
            "ZGVyT3B0aW9uQ2hvaWNlEg4KBml0ZW1JZBgBIAEoCRIQCghxdWFudGl0eRgC",
            "IAEoBRIvCg1uZXN0ZWRDaG9pY2VzGAMgAygLMhguT25saW5lT3JkZXJPcHRp",
            "b25DaG9pY2USDwoHcG9zRGF0YRgEIAEoCRJDChVtb2RpZmllckNvZGVTZWxl",
            "Y3Rpb24YBSABKAsyJC5PbmxpbmVPcmRlck9wdGlvbkNob2ljZU1vZGlmaWVy",
            "Q29kZRINCgVwcmljZRgGIAEoBSKDAQojT25saW5lT3JkZXJPcHRpb25DaG9p",
            "Y2VNb2RpZmllckNvZGUSFgoObW9kaWZpZXJDb2RlSWQYASABKAkSGwoTbW9k",
            "aWZpZXJDb2RlUG9zRGF0YRgCIAEoCRInCghiZWhhdmlvchgDIAEoDjIVLk1v",
            "ZGlmaWVyQ29kZUJlaGF2aW9yIvsBChZPbmxpbmVPcmRlclRvdGFsVmFsdWVz",
            "EhAKCHN1YnRvdGFsGAEgASgFEgsKA3RheBgCIAEoBRINCgV0b3RhbBgDIAEo",
            "BRILCgN0aXAYBCABKAUSFQoNc2VydmljZUNoYXJnZRgFIAEoBRImCgV0YXhl",
            "cxgGIAMoCzIXLk9ubGluZU9yZGVyVGF4TGluZUl0ZW0SJQoEZmVlcxgHIAMo",
            "CzIXLk9ubGluZU9yZGVyRmVlTGluZUl0ZW0SEQoJZGlzY291bnRzGAggASgF",
            "EhUKDWNoYXJpdHlBbW91bnQYCSABKAUSFgoOdG90YWxEdWVBbW91bnQYCiAB",
            "KAUiVQoWT25saW5lT3JkZXJUYXhMaW5lSXRlbRINCgVsYWJlbBgBIAEoCRIO",
            "CgZhbW91bnQYAiABKAUSDQoFdGF4SWQYAyABKAkSDQoFdG90YWwYBCABKAUi",
            "VAoWT25saW5lT3JkZXJGZWVMaW5lSXRlbRINCgVsYWJlbBgBIAEoCRIOCgZh",
            "bW91bnQYAiABKAUSDQoFZmVlSWQYAyABKAkSDAoEdHlwZRgEIAEoCSK9AQoS",
            "T25saW5lT3JkZXJQYXltZW50EhwKFHBheW1lbnRJbnRlZ3JhdGlvbklkGAEg",
            "ASgJEhUKDXRyYW5zYWN0aW9uSWQYAiABKAkSDgoGdGVuZGVyGAMgASgJEh8K",
            "F3BheW1lbnRJbnRlZ3JhdGlvbkxhYmVsGAQgASgJEh8KCnRlbmRlckluZm8Y",
            "BSABKAsyCy5UZW5kZXJJbmZvEhMKC3ByZVRpcFRvdGFsGAYgASgFEgsKA3Rp",
            "cBgHIAEoBTLHAgogUG9zT25saW5lT3JkZXJJbnRlZ3JhdGlvblNlcnZpY2US",
            "XQoMR2V0T3BlbkNoZWNrEhQuR2V0T3BlbkNoZWNrUmVxdWVzdBoSLkdldE9w",
            "ZW5DaGVja1JlcGx5IiOC0+STAh0iGC92MS9vcmRlci9nZXQtb3Blbi1jaGVj",
            "azoBKhJdCgxBZGRPcGVuQ2hlY2sSFC5BZGRPcGVuQ2hlY2tSZXF1ZXN0GhIu",
            "QWRkT3BlbkNoZWNrUmVwbHkiI4LT5JMCHSIYL3YxL29yZGVyL2FkZC1vcGVu",
            "LWNoZWNrOgEqEmUKDkNsb3NlT3BlbkNoZWNrEhYuQ2xvc2VPcGVuQ2hlY2tS",
            "ZXF1ZXN0GhQuQ2xvc2VPcGVuQ2hlY2tSZXBseSIlgtPkkwIfIhovdjEvb3Jk",
            "ZXIvY2xvc2Utb3Blbi1jaGVjazoBKkIRqgIOUG9zLlNkay5Qcm90b3NiBnBy",
            "b3RvMw=="));
      // The dependency descriptors are passed as already-built objects so the names this
      // descriptor imports resolve to them. The GeneratedClrTypeInfo entries are paired by
      // position with the message types in the descriptor, so reordering them would bind the wrong
      // CLR type. Index 0 is the slot GetOpenCheckRequest.Descriptor reads, and each string array
      // lists the property names the reflection layer uses for that message's fields.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.StructReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, global::Google.Api.AnnotationsReflection.Descriptor, global::PosReflection.Descriptor, global::CommonReflection.Descriptor, global::LocationReflection.Descriptor, global::MenuReflection.Descriptor, global::PaymentInfoReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.GetOpenCheckRequest), global::Pos.Sdk.Protos.GetOpenCheckRequest.Parser, new[]{ "PosIntegrationConfig", "SessionId", "TableInfo" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.PosTableInfo), global::Pos.Sdk.Protos.PosTableInfo.Parser, new[]{ "TableId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.GetOpenCheckReply), global::Pos.Sdk.Protos.GetOpenCheckReply.Parser, new[]{ "OrderId", "Totals", "OnlineOrder" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.AddOpenCheckRequest), global::Pos.Sdk.Protos.AddOpenCheckRequest.Parser, new[]{ "PosIntegrationConfig", "SessionId", "TableInfo", "OrderId", "Items" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.AddOpenCheckReply), global::Pos.Sdk.Protos.AddOpenCheckReply.Parser, new[]{ "OrderId", "Totals" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.CloseOpenCheckRequest), global::Pos.Sdk.Protos.CloseOpenCheckRequest.Parser, new[]{ "PosIntegrationConfig", "SessionId", "TableInfo", "OrderId", "Payments" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.CloseOpenCheckReply), global::Pos.Sdk.Protos.CloseOpenCheckReply.Parser, new[]{ "OrderId", "Totals" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.PosOnlineOrder), global::Pos.Sdk.Protos.PosOnlineOrder.Parser, new[]{ "Items" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.OnlineOrderProductChoice), global::Pos.Sdk.Protos.OnlineOrderProductChoice.Parser, new[]{ "ItemId", "Quantity", "OptionChoices", "PosData", "SpecialRequests", "Price" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.OnlineOrderOptionChoice), global::Pos.Sdk.Protos.OnlineOrderOptionChoice.Parser, new[]{ "ItemId", "Quantity", "NestedChoices", "PosData", "ModifierCodeSelection", "Price" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.OnlineOrderOptionChoiceModifierCode), global::Pos.Sdk.Protos.OnlineOrderOptionChoiceModifierCode.Parser, new[]{ "ModifierCodeId", "ModifierCodePosData", "Behavior" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.OnlineOrderTotalValues), global::Pos.Sdk.Protos.OnlineOrderTotalValues.Parser, new[]{ "Subtotal", "Tax", "Total", "Tip", "ServiceCharge", "Taxes", "Fees", "Discounts", "CharityAmount", "TotalDueAmount" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.OnlineOrderTaxLineItem), global::Pos.Sdk.Protos.OnlineOrderTaxLineItem.Parser, new[]{ "Label", "Amount", "TaxId", "Total" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.OnlineOrderFeeLineItem), global::Pos.Sdk.Protos.OnlineOrderFeeLineItem.Parser, new[]{ "Label", "Amount", "FeeId", "Type" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.OnlineOrderPayment), global::Pos.Sdk.Protos.OnlineOrderPayment.Parser, new[]{ "PaymentIntegrationId", "TransactionId", "Tender", "PaymentIntegrationLabel", "TenderInfo", "PreTipTotal", "Tip" }, null, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  public sealed partial class GetOpenCheckRequest : pb::IMessage<GetOpenCheckRequest>
      , pb::IBufferMessage
  {
    /// <summary>
    /// The factory creates a fresh empty instance per parse, which the parser then fills through
    /// MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<GetOpenCheckRequest> _parser = new pb::MessageParser<GetOpenCheckRequest>(() => new GetOpenCheckRequest());
    /// <summary>
    /// Stays null until a field with an unrecognized tag is read or merged, so such data survives a
    /// parse-and-reserialize round trip.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<GetOpenCheckRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Position 0 matches the first GeneratedClrTypeInfo registered in the reflection class's
      // static constructor.
      get { return global::Pos.Sdk.Protos.PosOnlineOrderIntegrationServiceReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Explicit interface implementation so code holding only an IMessage still reaches the same
      // static descriptor.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public GetOpenCheckRequest() {
    }

    /// <summary>
    /// Message fields are cloned so the copy and the original share no mutable sub-objects; the
    /// string is copied by reference, which is safe because strings are immutable.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public GetOpenCheckRequest(GetOpenCheckRequest other) : this() {
      posIntegrationConfig_ = other.posIntegrationConfig_ != null ? other.posIntegrationConfig_.Clone() : null;
      sessionId_ = other.sessionId_;
      tableInfo_ = other.tableInfo_ != null ? other.tableInfo_.Clone() : null;
      // The unknown-field set is cloned too, so later merges into either message do not leak into
      // the other.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public GetOpenCheckRequest Clone() {
      return new GetOpenCheckRequest(this);
    }

    /// <summary>Field number for the "posIntegrationConfig" field.</summary>
    public const int PosIntegrationConfigFieldNumber = 1;
    /// <summary>
    /// Null means the field is absent; it is then neither written nor counted in the size.
    /// </summary>
    private global::Pos.Sdk.Protos.PosIntegrationConfig posIntegrationConfig_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Pos.Sdk.Protos.PosIntegrationConfig PosIntegrationConfig {
      get { return posIntegrationConfig_; }
      set {
        // Null is accepted here and simply clears the field.
        posIntegrationConfig_ = value;
      }
    }

    /// <summary>Field number for the "sessionId" field.</summary>
    public const int SessionIdFieldNumber = 2;
    /// <summary>
    /// Starts as the empty string, so the getter never returns null; the empty value is treated as
    /// unset and is not serialized.
    /// </summary>
    private string sessionId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string SessionId {
      get { return sessionId_; }
      set {
        // Assigning null throws ArgumentNullException; use "" to clear the field.
        sessionId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "tableInfo" field.</summary>
    public const int TableInfoFieldNumber = 3;
    /// <summary>
    /// Null means no table info; a non-null but empty PosTableInfo is still written as a
    /// zero-length message.
    /// </summary>
    private global::Pos.Sdk.Protos.PosTableInfo tableInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Pos.Sdk.Protos.PosTableInfo TableInfo {
      get { return tableInfo_; }
      set {
        tableInfo_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // A null or differently typed argument becomes null through the as-cast and so compares
      // unequal.
      return Equals(other as GetOpenCheckRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(GetOpenCheckRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The static object.Equals treats two nulls as equal and otherwise calls the sub-message's
      // own value comparison.
      if (!object.Equals(PosIntegrationConfig, other.PosIntegrationConfig)) return false;
      if (SessionId != other.SessionId) return false;
      if (!object.Equals(TableInfo, other.TableInfo)) return false;
      // Unknown fields take part in equality, so two messages that differ only in unrecognized
      // data are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Only set fields are XORed in, so an empty message hashes to 1, and equal messages give
      // equal hashes as Equals requires.
      int hash = 1;
      if (posIntegrationConfig_ != null) hash ^= PosIntegrationConfig.GetHashCode();
      if (SessionId.Length != 0) hash ^= SessionId.GetHashCode();
      if (tableInfo_ != null) hash ^= TableInfo.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Produces a JSON-style text for logging and debugging, not a wire format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // The library prepares a write context and calls back into InternalWriteTo below.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields go out in field-number order and each is skipped when null or empty, which keeps
      // unset values off the wire.
      if (posIntegrationConfig_ != null) {
        // A tag is the field number shifted left three bits ORed with wire type 2 for
        // length-delimited data: field 1 gives 8|2 = 10, field 2 gives 18, field 3 gives 26.
        output.WriteRawTag(10);
        output.WriteMessage(PosIntegrationConfig);
      }
      if (SessionId.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(SessionId);
      }
      if (tableInfo_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(TableInfo);
      }
      // Unrecognized fields kept from parsing are written after the known ones, so they are passed
      // through rather than lost.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Each present field costs one tag byte, since tags 10, 18 and 26 each fit in a single
      // varint byte, plus its length-prefixed payload. For SessionId "abc" that is 1 + (1 length
      // byte + 3) = 5 bytes.
      int size = 0;
      if (posIntegrationConfig_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PosIntegrationConfig);
      }
      if (SessionId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SessionId);
      }
      if (tableInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TableInfo);
      }
      if (_unknownFields != null) {
        // Included so the total agrees with what InternalWriteTo appends for unknown fields.
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(GetOpenCheckRequest other) {
      // Merging null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Message fields are merged recursively, so fields already set here stay unless the other
      // message overrides them; a missing sub-message is created first so it can receive the
      // merge.
      if (other.posIntegrationConfig_ != null) {
        if (posIntegrationConfig_ == null) {
          PosIntegrationConfig = new global::Pos.Sdk.Protos.PosIntegrationConfig();
        }
        PosIntegrationConfig.MergeFrom(other.PosIntegrationConfig);
      }
      // Strings overwrite only when the other value is non-empty, so merging cannot clear
      // SessionId back to "".
      if (other.SessionId.Length != 0) {
        SessionId = other.SessionId;
      }
      if (other.tableInfo_ != null) {
        if (tableInfo_ == null) {
          TableInfo = new global::Pos.Sdk.Protos.PosTableInfo();
        }
        TableInfo.MergeFrom(other.TableInfo);
      }
      // Unknown fields from both messages are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // The library sets up a parse context and calls back into InternalMergeFrom below.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; parsing merges into the
      // current values rather than resetting them first.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag other than the three known ones is stored rather than rejected, so newer
            // senders can add fields without breaking this reader.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // When a field occurs more than once on the wire, the later data merges into the
            // existing sub-message instead of replacing it.
            if (posIntegrationConfig_ == null) {
              PosIntegrationConfig = new global::Pos.Sdk.Protos.PosIntegrationConfig();
            }
            input.ReadMessage(PosIntegrationConfig);
            break;
          }
          case 18: {
            // A repeated string field keeps only the last value read.
            SessionId = input.ReadString();
            break;
          }
          case 26: {
            // Created on demand, so table info stays null when tag 26 never appears in the input.
            if (tableInfo_ == null) {
              TableInfo = new global::Pos.Sdk.Protos.PosTableInfo();
            }
            input.ReadMessage(TableInfo);
            break;
          }
        }
      }
    }
  }
  #endregion

}

#endregion Designer generated code
