/*
 * Defines three protobuf messages that carry proxy settings: an identity made of a host, two token
 * strings and a connector configuration id; a menu transformation string with two workflow names;
 * and sync settings made of a version string, an integer interval and two Pusher strings. Each
 * class follows the same cycle. Setters reject null. InternalWriteTo writes only non-empty or
 * non-zero fields, in field-number order, and CalculateSize predicts that byte count.
 * InternalMergeFrom loops over wire tags and stores unrecognized fields in _unknownFields, so they
 * survive a parse and re-serialize round trip. Each Descriptor is looked up by index in
 * PosProxyConfigReflection.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace PosProxy.Config.Protos {

#region Messages
  /// <summary>
  /// The Identity message. Tells the proxy how it should identify itself
  /// with the platform to get its configuration and handle callbacks.
  /// </summary>
  public sealed class ProxyIdentity : pb::IMessage<ProxyIdentity>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser whose factory builds an empty ProxyIdentity. Parsing fills that instance
    /// through MergeFrom, so every parsed identity starts with all four strings at "" before any
    /// wire data overrides them.
    /// </summary>
    private static readonly pb::MessageParser<ProxyIdentity> _parser = new pb::MessageParser<ProxyIdentity>(() => new ProxyIdentity());
    /// <summary>
    /// Holds wire fields whose tag no case in InternalMergeFrom matches. It stays null until the
    /// first such field arrives. WriteTo, CalculateSize, Equals, GetHashCode, Clone and MergeFrom
    /// all take it into account, so unknown data is kept rather than dropped.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ProxyIdentity> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 7 in the file descriptor's message list, which follows declaration order in the
      // schema. If the schema order changes without this index changing, reflection and JSON
      // formatting would describe the wrong message type.
      get { return global::PosProxy.Config.Protos.PosProxyConfigReflection.Descriptor.MessageTypes[7]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ProxyIdentity() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ProxyIdentity(ProxyIdentity other) : this() {
      // Strings are immutable, so copying references yields an independent copy. Only the unknown
      // field set needs a real Clone, so that later merges into the copy leave the original
      // untouched.
      eldatecHost_ = other.eldatecHost_;
      refreshToken_ = other.refreshToken_;
      accessToken_ = other.accessToken_;
      posConnectorConfigurationId_ = other.posConnectorConfigurationId_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ProxyIdentity Clone() {
      return new ProxyIdentity(this);
    }

    /// <summary>Field number for the "eldatec_host" field.</summary>
    public const int EldatecHostFieldNumber = 1;
    /// <summary>
    /// Defaults to "" rather than null. Proto3 strings have no separate unset state, so an empty
    /// host is both the default and what a message without field 1 parses to.
    /// </summary>
    private string eldatecHost_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string EldatecHost {
      get { return eldatecHost_; }
      set {
        // CheckNotNull throws on null, which keeps every string field non-null. The Length checks
        // in GetHashCode, InternalWriteTo, CalculateSize and MergeFrom rely on that invariant.
        eldatecHost_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "refresh_token" field.</summary>
    public const int RefreshTokenFieldNumber = 2;
    /// <summary>
    /// Like the host, an empty token is never written to the wire and never copied by MergeFrom, so
    /// "" cannot be told apart from a token that was never set.
    /// </summary>
    private string refreshToken_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string RefreshToken {
      get { return refreshToken_; }
      set {
        refreshToken_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "access_token" field.</summary>
    public const int AccessTokenFieldNumber = 3;
    private string accessToken_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string AccessToken {
      get { return accessToken_; }
      set {
        accessToken_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "pos_connector_configuration_id" field.</summary>
    public const int PosConnectorConfigurationIdFieldNumber = 4;
    private string posConnectorConfigurationId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string PosConnectorConfigurationId {
      get { return posConnectorConfigurationId_; }
      set {
        posConnectorConfigurationId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The "as" cast yields null for objects of any other type, and the typed overload then
      // returns false.
      return Equals(other as ProxyIdentity);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ProxyIdentity other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The fields are compared with ordinal string equality in field order, and the first
      // difference returns false. Unknown fields count too, so two identities with equal known
      // fields but different unrecognized data are not equal.
      if (EldatecHost != other.EldatecHost) return false;
      if (RefreshToken != other.RefreshToken) return false;
      if (AccessToken != other.AccessToken) return false;
      if (PosConnectorConfigurationId != other.PosConnectorConfigurationId) return false;
      // The static object.Equals treats two null sets as equal and one null set as unequal to any
      // non-null set.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-empty field, so a default message hashes to
      // 1. Because the hash depends on mutable properties, an instance used as a dictionary key or
      // kept in a hash set must not be changed afterwards.
      int hash = 1;
      if (EldatecHost.Length != 0) hash ^= EldatecHost.GetHashCode();
      if (RefreshToken.Length != 0) hash ^= RefreshToken.GetHashCode();
      if (AccessToken.Length != 0) hash ^= AccessToken.GetHashCode();
      if (PosConnectorConfigurationId.Length != 0) hash ^= PosConnectorConfigurationId.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Produces JSON in JsonFormatter's diagnostic form. Fields holding "" are left out, and the
      // token fields appear with their stored values.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage calls back into InternalWriteTo through the IBufferMessage interface.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (EldatecHost.Length != 0) {
        // Tag 10 is field 1 with wire type 2 (length-delimited): (1 << 3) | 2. Tags 18, 26 and 34
        // follow the same rule for fields 2 to 4. Since empty strings are skipped, an all-default
        // identity serializes to zero bytes.
        output.WriteRawTag(10);
        output.WriteString(EldatecHost);
      }
      if (RefreshToken.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(RefreshToken);
      }
      if (AccessToken.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(AccessToken);
      }
      if (PosConnectorConfigurationId.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(PosConnectorConfigurationId);
      }
      if (_unknownFields != null) {
        // Unknown fields are written after the known ones. Re-serialized bytes can therefore
        // differ in order from the input even when the content matches.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must equal exactly the number of bytes InternalWriteTo emits, because callers use it for
      // buffers and length prefixes. Each set string costs 1 tag byte plus ComputeStringSize,
      // which is the varint length prefix plus the UTF-8 bytes. A host of "abc" adds 1 + 1 + 3 =
      // 5.
      int size = 0;
      if (EldatecHost.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(EldatecHost);
      }
      if (RefreshToken.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RefreshToken);
      }
      if (AccessToken.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AccessToken);
      }
      if (PosConnectorConfigurationId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(PosConnectorConfigurationId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ProxyIdentity other) {
      // A null source makes the merge a no-op instead of throwing.
      if (other == null) {
        return;
      }
      // Only non-empty values overwrite, so a merge can never clear a field. Merging a source
      // whose AccessToken is "" leaves the current token in place. To blank a field, assign "" to
      // the property directly.
      if (other.EldatecHost.Length != 0) {
        EldatecHost = other.EldatecHost;
      }
      if (other.RefreshToken.Length != 0) {
        RefreshToken = other.RefreshToken;
      }
      if (other.AccessToken.Length != 0) {
        AccessToken = other.AccessToken;
      }
      if (other.PosConnectorConfigurationId.Length != 0) {
        PosConnectorConfigurationId = other.PosConnectorConfigurationId;
      }
      // Combines both unknown field sets, creating one when this side is null and the source has
      // entries.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or at the end of the current length-limited
      // message, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed falls here, including a known field number that arrives with an
            // unexpected wire type. The field is kept as unknown data instead of causing a parse
            // failure.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A repeated occurrence of the same tag overwrites the earlier value, so the last
            // value on the wire wins.
            EldatecHost = input.ReadString();
            break;
          }
          case 18: {
            RefreshToken = input.ReadString();
            break;
          }
          case 26: {
            AccessToken = input.ReadString();
            break;
          }
          case 34: {
            PosConnectorConfigurationId = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// The MenuTransformation message. Represents the data needed to generate
  /// the selection menu and content of the order in Eldatec.
  /// </summary>
  public sealed class MenuTransformation : pb::IMessage<MenuTransformation>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser whose factory builds an empty MenuTransformation, so parsed instances start
    /// with all three strings at "".
    /// </summary>
    private static readonly pb::MessageParser<MenuTransformation> _parser = new pb::MessageParser<MenuTransformation>(() => new MenuTransformation());
    /// <summary>
    /// Starts out null and receives any field whose tag InternalMergeFrom does not recognize. All
    /// serialization, comparison and merge paths carry it along.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<MenuTransformation> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 8 in the file's message list, one past ProxyIdentity. It has to stay aligned with
      // the schema's declaration order.
      get { return global::PosProxy.Config.Protos.PosProxyConfigReflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MenuTransformation() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MenuTransformation(MenuTransformation other) : this() {
      // Copies the three string references directly and clones only the unknown fields, which are
      // the only mutable part.
      transformation_ = other.transformation_;
      menuWorkflowName_ = other.menuWorkflowName_;
      orderWorkflowName_ = other.orderWorkflowName_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MenuTransformation Clone() {
      return new MenuTransformation(this);
    }

    /// <summary>Field number for the "transformation" field.</summary>
    public const int TransformationFieldNumber = 1;
    /// <summary>
    /// The three strings are treated as opaque here. Setters check only for null, and nothing
    /// parses or validates the transformation text or the workflow names.
    /// </summary>
    private string transformation_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Transformation {
      get { return transformation_; }
      set {
        // Rejecting null keeps the Length checks below safe. Assigning "" is allowed and has the
        // same effect on the wire as never setting the field.
        transformation_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "menu_workflow_name" field.</summary>
    public const int MenuWorkflowNameFieldNumber = 2;
    private string menuWorkflowName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string MenuWorkflowName {
      get { return menuWorkflowName_; }
      set {
        menuWorkflowName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "order_workflow_name" field.</summary>
    public const int OrderWorkflowNameFieldNumber = 3;
    private string orderWorkflowName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string OrderWorkflowName {
      get { return orderWorkflowName_; }
      set {
        orderWorkflowName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // Any argument that is not a MenuTransformation, null included, becomes null and compares
      // unequal.
      return Equals(other as MenuTransformation);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(MenuTransformation other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The comparison is ordinal and case-sensitive, so workflow names that differ only in letter
      // case make the messages unequal.
      if (Transformation != other.Transformation) return false;
      if (MenuWorkflowName != other.MenuWorkflowName) return false;
      if (OrderWorkflowName != other.OrderWorkflowName) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Empty strings are skipped before hashing, so a fresh instance hashes to 1. Changing any
      // property changes the hash.
      if (Transformation.Length != 0) hash ^= Transformation.GetHashCode();
      if (MenuWorkflowName.Length != 0) hash ^= MenuWorkflowName.GetHashCode();
      if (OrderWorkflowName.Length != 0) hash ^= OrderWorkflowName.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // The JSON form lists only fields that hold non-empty values.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (Transformation.Length != 0) {
        // Tags 10, 18 and 26 are fields 1, 2 and 3 with the length-delimited wire type. Writing in
        // field-number order is what the protobuf format recommends for known fields.
        output.WriteRawTag(10);
        output.WriteString(Transformation);
      }
      if (MenuWorkflowName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(MenuWorkflowName);
      }
      if (OrderWorkflowName.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(OrderWorkflowName);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Transformation.Length != 0) {
        // Tag sizes are 1 byte because field numbers up to 15 fit in one tag byte. For example, a
        // menu workflow name of "menu" adds 1 + 1 + 4 = 6. A transformation of 200 UTF-8 bytes
        // needs a 2-byte length varint and adds 1 + 2 + 200 = 203.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Transformation);
      }
      if (MenuWorkflowName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(MenuWorkflowName);
      }
      if (OrderWorkflowName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(OrderWorkflowName);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(MenuTransformation other) {
      // A null source is ignored.
      if (other == null) {
        return;
      }
      // Empty strings in the source are treated as absent, so a merge only fills or replaces
      // fields and never blanks them.
      if (other.Transformation.Length != 0) {
        Transformation = other.Transformation;
      }
      if (other.MenuWorkflowName.Length != 0) {
        MenuWorkflowName = other.MenuWorkflowName;
      }
      if (other.OrderWorkflowName.Length != 0) {
        OrderWorkflowName = other.OrderWorkflowName;
      }
      // Unknown fields from both messages are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Reads tags until the input or the current message limit ends.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unmatched tags are preserved in _unknownFields, so a newer sender's extra fields
            // pass through this class unchanged.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Each read goes through the property setter. ReadString never returns null, so the
            // null check passes, and a later duplicate tag replaces the value.
            Transformation = input.ReadString();
            break;
          }
          case 18: {
            MenuWorkflowName = input.ReadString();
            break;
          }
          case 26: {
            OrderWorkflowName = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// The ProxySyncConfig message. Defines basic data sync settings
  /// that the proxy can use to keep data synchronized.
  /// </summary>
  public sealed class ProxySyncConfig : pb::IMessage<ProxySyncConfig>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser whose factory creates a ProxySyncConfig with empty strings and a zero
    /// interval.
    /// </summary>
    private static readonly pb::MessageParser<ProxySyncConfig> _parser = new pb::MessageParser<ProxySyncConfig>(() => new ProxySyncConfig());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ProxySyncConfig> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 9 in the file's message list, which follows MenuTransformation. It must track the
      // schema's declaration order.
      get { return global::PosProxy.Config.Protos.PosProxyConfigReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ProxySyncConfig() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ProxySyncConfig(ProxySyncConfig other) : this() {
      // The interval is copied by value and the strings by reference, and only the unknown field
      // set is deep-cloned.
      syncVersion_ = other.syncVersion_;
      syncInterval_ = other.syncInterval_;
      pusherAppKey_ = other.pusherAppKey_;
      pusherCluster_ = other.pusherCluster_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ProxySyncConfig Clone() {
      return new ProxySyncConfig(this);
    }

    /// <summary>Field number for the "sync_version" field.</summary>
    public const int SyncVersionFieldNumber = 1;
    /// <summary>
    /// SyncVersion is a plain string and is compared only for equality. Nothing here orders or
    /// parses versions.
    /// </summary>
    private string syncVersion_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string SyncVersion {
      get { return syncVersion_; }
      set {
        syncVersion_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "sync_interval" field.</summary>
    public const int SyncIntervalFieldNumber = 2;
    /// <summary>
    /// Defaults to 0 and travels as a varint. A value of 0 is never written, so a zero interval and
    /// a missing field look the same to a reader.
    /// </summary>
    private int syncInterval_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int SyncInterval {
      get { return syncInterval_; }
      set {
        // No range check is made: zero and negative values are accepted as they are, and no unit
        // is defined in this class.
        syncInterval_ = value;
      }
    }

    /// <summary>Field number for the "pusher_app_key" field.</summary>
    public const int PusherAppKeyFieldNumber = 3;
    /// <summary>
    /// Like the other strings, it defaults to "" and is left off the wire when empty.
    /// </summary>
    private string pusherAppKey_ = "";
    /// <summary>
    /// Pusher settings information for listening to events on Eldatec API
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string PusherAppKey {
      get { return pusherAppKey_; }
      set {
        pusherAppKey_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "pusher_cluster" field.</summary>
    public const int PusherClusterFieldNumber = 4;
    private string pusherCluster_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string PusherCluster {
      get { return pusherCluster_; }
      set {
        pusherCluster_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ProxySyncConfig);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ProxySyncConfig other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Any difference in version, interval, either Pusher value or the unknown fields makes the
      // messages unequal.
      if (SyncVersion != other.SyncVersion) return false;
      if (SyncInterval != other.SyncInterval) return false;
      if (PusherAppKey != other.PusherAppKey) return false;
      if (PusherCluster != other.PusherCluster) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (SyncVersion.Length != 0) hash ^= SyncVersion.GetHashCode();
      // For an int, GetHashCode returns the value itself, so an interval of 30 XORs 30 into the
      // hash. Zero is skipped, matching the default.
      if (SyncInterval != 0) hash ^= SyncInterval.GetHashCode();
      if (PusherAppKey.Length != 0) hash ^= PusherAppKey.GetHashCode();
      if (PusherCluster.Length != 0) hash ^= PusherCluster.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (SyncVersion.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(SyncVersion);
      }
      if (SyncInterval != 0) {
        // Tag 16 is field 2 with wire type 0 (varint): (2 << 3) | 0. This differs from the string
        // fields, which use the length-delimited wire type 2.
        output.WriteRawTag(16);
        // WriteInt32 sign-extends negative values, so any negative interval takes a full 10-byte
        // varint on the wire.
        output.WriteInt32(SyncInterval);
      }
      if (PusherAppKey.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(PusherAppKey);
      }
      if (PusherCluster.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(PusherCluster);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (SyncVersion.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SyncVersion);
      }
      if (SyncInterval != 0) {
        // Adds the 1-byte tag plus the varint size of the interval. An interval of 30 adds 1 + 1 =
        // 2, 300 adds 1 + 2 = 3, and -1 adds 1 + 10 = 11. This must stay in step with WriteInt32
        // above.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SyncInterval);
      }
      if (PusherAppKey.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(PusherAppKey);
      }
      if (PusherCluster.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(PusherCluster);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ProxySyncConfig other) {
      if (other == null) {
        return;
      }
      if (other.SyncVersion.Length != 0) {
        SyncVersion = other.SyncVersion;
      }
      // A zero interval in the source counts as absent, so a merge can change the interval but
      // cannot reset it to 0.
      if (other.SyncInterval != 0) {
        SyncInterval = other.SyncInterval;
      }
      if (other.PusherAppKey.Length != 0) {
        PusherAppKey = other.PusherAppKey;
      }
      if (other.PusherCluster.Length != 0) {
        PusherCluster = other.PusherCluster;
      }
      // Combines the unknown fields of both messages, creating a set on this side if needed.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // The loop ends when ReadTag returns 0, at the end of input or of the enclosing message's
      // length limit.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // If sync_interval arrives as a length-delimited field instead of a varint, its tag is
            // not 16, so the field lands here as unknown data and the interval stays unchanged.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            SyncVersion = input.ReadString();
            break;
          }
          case 16: {
            // ReadInt32 reads a varint and keeps its low 32 bits, so the 10-byte form of a
            // negative number comes back as the original negative int.
            SyncInterval = input.ReadInt32();
            break;
          }
          case 26: {
            PusherAppKey = input.ReadString();
            break;
          }
          case 34: {
            PusherCluster = input.ReadString();
            break;
          }
        }
      }
    }

  }

#endregion

}

#endregion Designer generated code
