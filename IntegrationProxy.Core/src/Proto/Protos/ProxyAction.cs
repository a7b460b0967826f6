/*
 * Two protobuf message types hold a proxy's configuration and its sync history, and each converts
 * between its in-memory fields and the protobuf wire format. Writing runs WriteTo →
 * WriteRawMessage → InternalWriteTo, and CalculateSize must count exactly the bytes
 * InternalWriteTo emits. Reading runs MergeFrom(CodedInputStream) → ReadRawMessage →
 * InternalMergeFrom, which branches on each tag. Fields at their default (empty string, null
 * message, the PtFacitS2000 enum value) are skipped by writing, sizing and hashing, so a default
 * field and an absent one look the same. Tags that match no case are kept in _unknownFields and
 * written back out, so a parse-then-write round trip keeps data these classes don't model.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
using PosProxy.Config.Protos;
#region Messages

namespace IntegrationProxy.Proto.Protos
{
    public sealed partial class ProxyConfigurationVM : pb::IMessage<ProxyConfigurationVM>
        , pb::IBufferMessage
    {
        /// <summary>
        /// Holds wire data whose tags matched no case in InternalMergeFrom. It stays null until
        /// such a tag is read or merged in, and the write, size, equality, hash and clone paths all
        /// include it.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        /// <summary>
        /// Field number 1. Its tag is 8, which is (1 &lt;&lt; 3) | 0, the varint wire type used for
        /// enums.
        /// </summary>
        public const int PosTypeFieldNumber = 1;
        /// <summary>
        /// PtFacitS2000 acts as this field's default: InternalWriteTo never writes it, GetHashCode
        /// skips it, and MergeFrom never copies it from another message.
        /// </summary>
        private global::IntegrationProxy.Proto.Protos.PosType posType_ = global::IntegrationProxy.Proto.Protos.PosType.PtFacitS2000;


        public const int PosConfigFieldNumber = 2;
        /// <summary>
        /// String-to-string map exposed only through the getter. Outside the copy constructor the
        /// reference is never replaced, so callers change entries in place.
        /// </summary>
        private readonly pbc::MapField<string, string> posConfig_ = [];


        public const int CompanyIdFieldNumber = 3;
        /// <summary>
        /// Strings start as "" instead of null and their setters reject null, so the Length checks
        /// in hashing, writing, sizing and merging can't throw.
        /// </summary>
        private string companyId_ = "";


        public const int LocationIdFieldNumber = 4;
        private string locationId_ = "";


        public const int LocationNameFieldNumber = 5;
        private string locationName_ = "";


        public const int InventoryCheckConfigFieldNumber = 6;
        /// <summary>
        /// Nested messages start null, and null means absent: the field is not written, sized or
        /// hashed. MergeFrom and parsing create an instance only when data for it arrives.
        /// </summary>
        private global::IntegrationProxy.Proto.Protos.ProxyInventoryCheckConfig inventoryCheckConfig_;

        public const int MenuSyncConfigFieldNumber = 7;
        private global::IntegrationProxy.Proto.Protos.MenuSyncConfig menuSyncConfig_;

        public const int ProxySyncConfigFieldNumber = 9;
        private global::IntegrationProxy.Proto.Protos.ProxySyncConfig proxySyncConfig_;

        /// <summary>
        /// Field number 10, written with tag 82, which is (10 &lt;&lt; 3) | 2, the length-delimited
        /// wire type.
        /// </summary>
        public const int MenuTransformationFieldNumber = 10;
        private MenuTransformationVM menuTransformation_;

        /// <summary>
        /// Field number 11, written with tag 90, which is (11 &lt;&lt; 3) | 2.
        /// </summary>
        public const int EnvironmentUrlFieldNumber = 11;
        private string environmentUrl_ = "";

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ProxyConfigurationVM()
        {
        }

        /// <summary>
        /// Deep copy: the map and each non-null nested message are cloned, so later edits to the
        /// copy don't reach the source. Strings are immutable and are shared.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ProxyConfigurationVM(ProxyConfigurationVM other) : this()
        {
            posType_ = other.posType_;
            posConfig_ = other.posConfig_.Clone();
            companyId_ = other.companyId_;
            locationId_ = other.locationId_;
            locationName_ = other.locationName_;
            inventoryCheckConfig_ = other.inventoryCheckConfig_?.Clone();
            menuSyncConfig_ = other.menuSyncConfig_?.Clone();
            proxySyncConfig_ = other.proxySyncConfig_?.Clone();
            // A null source field stays null in the copy, so an absent field remains absent.
            menuTransformation_ = other.menuTransformation_ != null ? other.menuTransformation_.Clone() : null;
            environmentUrl_ = other.environmentUrl_;
            // Unrecognised wire data is copied too, so the clone serializes to the same bytes as
            // the source.
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ProxyConfigurationVM Clone()
        {
            return new ProxyConfigurationVM(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::IntegrationProxy.Proto.Protos.PosType PosType
        {
            get
            {
                return posType_;
            }
            set
            {
                posType_ = value;
            }
        }

        /// <summary>
        /// There is no setter. Add, remove or clear entries on the returned map; because the map is
        /// never null, writing and sizing need no null check.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public pbc::MapField<string, string> PosConfig
        {
            get
            {
                return posConfig_;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string CompanyId
        {
            get
            {
                return companyId_;
            }
            set
            {
                // CheckNotNull throws ArgumentNullException for null. To clear the field, assign
                // "", which also drops it from the serialized output.
                companyId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string LocationId
        {
            get
            {
                return locationId_;
            }
            set
            {
                locationId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string LocationName
        {
            get
            {
                return locationName_;
            }
            set
            {
                locationName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        /// <summary>
        /// Assigning null removes the field from output and hashing. The setter does not copy the
        /// message, so later changes to the assigned object show through this property.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::IntegrationProxy.Proto.Protos.ProxyInventoryCheckConfig InventoryCheckConfig
        {
            get
            {
                return inventoryCheckConfig_;
            }
            set
            {
                inventoryCheckConfig_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::IntegrationProxy.Proto.Protos.MenuSyncConfig MenuSyncConfig
        {
            get
            {
                return menuSyncConfig_;
            }
            set
            {
                menuSyncConfig_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::IntegrationProxy.Proto.Protos.ProxySyncConfig ProxySyncConfig
        {
            get
            {
                return proxySyncConfig_;
            }
            set
            {
                proxySyncConfig_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public MenuTransformationVM MenuTransformation
        {
            get
            {
                return menuTransformation_;
            }
            set
            {
                menuTransformation_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string EnvironmentUrl
        {
            get
            {
                return environmentUrl_;
            }
            set
            {
                environmentUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other)
        {
            // The as cast yields null for any other type, and the typed overload returns false for
            // null.
            return Equals(other as ProxyConfigurationVM);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(ProxyConfigurationVM other)
        {
            // The null check must come before the field comparisons, which dereference other. The
            // reference check lets a message equal itself without comparing any fields.
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (PosType != other.PosType) return false;
            // MapField equality compares entries rather than references, so two separately built
            // maps with the same pairs match.
            if (!PosConfig.Equals(other.PosConfig)) return false;
            if (CompanyId != other.CompanyId) return false;
            if (LocationId != other.LocationId) return false;
            if (LocationName != other.LocationName) return false;
            // object.Equals treats two nulls as equal and one null as unequal. When both are set
            // it calls the nested message's own Equals, so the comparison recurses.
            if (!object.Equals(InventoryCheckConfig, other.InventoryCheckConfig)) return false;
            if (!object.Equals(MenuSyncConfig, other.MenuSyncConfig)) return false;
            if (!object.Equals(ProxySyncConfig, other.ProxySyncConfig)) return false;
            if (!object.Equals(MenuTransformation, other.MenuTransformation)) return false;
            if (EnvironmentUrl != other.EnvironmentUrl) return false;
            // Unrecognised data counts as well: two messages with identical known fields but
            // different unknown tags are not equal.
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode()
        {
            // The hash starts at 1 and XORs in each field that isn't at its default. Equal
            // messages skip the same fields, so they produce the same hash, which keeps the hash
            // consistent with Equals.
            int hash = 1;
            if (PosType != global::IntegrationProxy.Proto.Protos.PosType.PtFacitS2000) hash ^= PosType.GetHashCode();
            // Added without a default check; an empty map contributes its own hash value.
            hash ^= PosConfig.GetHashCode();
            if (CompanyId.Length != 0) hash ^= CompanyId.GetHashCode();
            if (LocationId.Length != 0) hash ^= LocationId.GetHashCode();
            if (LocationName.Length != 0) hash ^= LocationName.GetHashCode();
            if (inventoryCheckConfig_ != null) hash ^= InventoryCheckConfig.GetHashCode();
            if (menuSyncConfig_ != null) hash ^= MenuSyncConfig.GetHashCode();
            if (proxySyncConfig_ != null) hash ^= ProxySyncConfig.GetHashCode();
            if (menuTransformation_ != null) hash ^= MenuTransformation.GetHashCode();
            if (EnvironmentUrl.Length != 0) hash ^= EnvironmentUrl.GetHashCode();
            if (_unknownFields != null)
            {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString()
        {
            // JsonFormatter.ToDiagnosticString renders the message as JSON text for logs and
            // debugging.
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output)
        {
            // WriteRawMessage reaches InternalWriteTo through the IBufferMessage interface, so the
            // real encoding logic lives only there.
            output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output)
        {
            // Fields are written in field-number order. Each tag is (field number << 3) | wire
            // type; all the tags here are below 128, so each takes one byte.
            if (PosType != global::IntegrationProxy.Proto.Protos.PosType.PtFacitS2000)
            {
                output.WriteRawTag(8);
                output.WriteEnum((int)PosType);
            }
            // Each map entry goes out as its own record under outer tag 18, which is (2 << 3) | 2.
            // Inside it, the codec writes the key under tag 10 and the value under tag 18. An
            // empty map writes nothing.
            posConfig_.WriteTo(ref output, _map_posConfig_codec);
            if (CompanyId.Length != 0)
            {
                // Tag 26 is (3 << 3) | 2. The string is written as a varint length followed by its
                // UTF-8 bytes; for example "abc" becomes the bytes 26, 3, then the three
                // characters.
                output.WriteRawTag(26);
                output.WriteString(CompanyId);
            }
            if (LocationId.Length != 0)
            {
                output.WriteRawTag(34);
                output.WriteString(LocationId);
            }
            if (LocationName.Length != 0)
            {
                output.WriteRawTag(42);
                output.WriteString(LocationName);
            }
            if (inventoryCheckConfig_ != null)
            {
                // Tag 50 is (6 << 3) | 2. WriteMessage writes the nested message's length first
                // and then its fields, which lets a reader skip or bound it.
                output.WriteRawTag(50);
                output.WriteMessage(InventoryCheckConfig);
            }
            if (menuSyncConfig_ != null)
            {
                output.WriteRawTag(58);
                output.WriteMessage(MenuSyncConfig);
            }
            if (proxySyncConfig_ != null)
            {
                output.WriteRawTag(74);  // Field number 9
                output.WriteMessage(ProxySyncConfig);
            }
            if (menuTransformation_ != null)
            {
                output.WriteRawTag(82);
                output.WriteMessage(MenuTransformation);
            }
            if (EnvironmentUrl.Length != 0)
            {
                output.WriteRawTag(90);
                output.WriteString(EnvironmentUrl);
            }
            if (_unknownFields != null)
            {
                // Unrecognised data goes last, after every known field, exactly as it was read.
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize()
        {
            // This must agree byte for byte with InternalWriteTo. The "1 +" terms count each
            // one-byte tag. Example: CompanyId "abc" adds 1 (tag) + 1 (length) + 3 (bytes) = 5.
            int size = 0;
            if (PosType != global::IntegrationProxy.Proto.Protos.PosType.PtFacitS2000)
            {
                // ComputeEnumSize gives the varint length of the enum's integer value, so small
                // values take one byte.
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int)PosType);
            }
            // The map's size already includes each entry's tag and length prefix, so no "1 +" is
            // added here.
            size += posConfig_.CalculateSize(_map_posConfig_codec);
            if (CompanyId.Length != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(CompanyId);
            }
            if (LocationId.Length != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(LocationId);
            }
            if (LocationName.Length != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(LocationName);
            }
            if (inventoryCheckConfig_ != null)
            {
                // ComputeMessageSize counts the nested message's length prefix plus its own
                // CalculateSize result, which recurses into its fields.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(InventoryCheckConfig);
            }
            if (menuSyncConfig_ != null)
            {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(MenuSyncConfig);
            }
            if (proxySyncConfig_ != null)
            {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(ProxySyncConfig);
            }
            if (menuTransformation_ != null)
            {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(MenuTransformation);
            }
            if (EnvironmentUrl.Length != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(EnvironmentUrl);
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(ProxyConfigurationVM other)
        {
            // Merging null changes nothing.
            if (other == null)
            {
                return;
            }
            // Only non-default values overwrite. Merging can therefore never reset a field to ""
            // or PtFacitS2000; to clear a field, set it directly.
            if (other.PosType != global::IntegrationProxy.Proto.Protos.PosType.PtFacitS2000)
            {
                PosType = other.PosType;
            }
            // The other map's entries are added to this one.
            posConfig_.MergeFrom(other.posConfig_);
            if (other.CompanyId.Length != 0)
            {
                CompanyId = other.CompanyId;
            }
            if (other.LocationId.Length != 0)
            {
                LocationId = other.LocationId;
            }
            if (other.LocationName.Length != 0)
            {
                LocationName = other.LocationName;
            }
            if (other.inventoryCheckConfig_ != null)
            {
                // An empty instance is created first, then the other message is merged into it
                // recursively. Fields that are set in both nested messages are combined rather
                // than one message replacing the other.
                if (inventoryCheckConfig_ == null)
                {
                    InventoryCheckConfig = new global::IntegrationProxy.Proto.Protos.ProxyInventoryCheckConfig();
                }
                InventoryCheckConfig.MergeFrom(other.InventoryCheckConfig);
            }
            if (other.menuSyncConfig_ != null)
            {
                if (menuSyncConfig_ == null)
                {
                    MenuSyncConfig = new global::IntegrationProxy.Proto.Protos.MenuSyncConfig();
                }
                MenuSyncConfig.MergeFrom(other.MenuSyncConfig);
            }
            if (other.proxySyncConfig_ != null)
            {
                if (proxySyncConfig_ == null)
                {
                    ProxySyncConfig = new global::IntegrationProxy.Proto.Protos.ProxySyncConfig();
                }
                ProxySyncConfig.MergeFrom(other.ProxySyncConfig);
            }
            if(other.menuTransformation_ != null)
            {
                if (menuTransformation_ == null)
                {
                    MenuTransformation = new MenuTransformationVM();
                }
                MenuTransformation.MergeFrom(other.MenuTransformation);
            }
            if (other.EnvironmentUrl.Length != 0)
            {
                EnvironmentUrl = other.EnvironmentUrl;
            }
            // Unknown data from other is added to this message's set rather than replacing it.
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input)
        {
            // Parsed values are merged into the current state and nothing is reset first. To get a
            // fresh object from bytes, use Parser.
            input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input)
        {
            uint tag;
            // ReadTag returns 0 at the end of the input, or at the end of a length-limited nested
            // message, which ends the loop.
            while ((tag = input.ReadTag()) != 0)
            {
                switch(tag)
                {
                    default:
                        // Any tag not listed below is read and stored whole. This includes tags of
                        // field numbers this class declares no case for and tags carrying an
                        // unexpected wire type.
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 8: {
                        // ReadEnum returns an int and the cast keeps it as is, so a number with no
                        // named enum member is preserved rather than rejected.
                        PosType = (global::IntegrationProxy.Proto.Protos.PosType) input.ReadEnum();
                        break;
                    }
                    case 18: {
                        // Each entry arrives as a separate tag-18 record, and AddEntriesFrom reads
                        // one entry per call. If a key appears again, the later value replaces the
                        // earlier one.
                        posConfig_.AddEntriesFrom(ref input, _map_posConfig_codec);
                        break;
                    }
                    case 26: {
                        // The setter overwrites, so when the same string tag appears more than
                        // once, the last value wins.
                        CompanyId = input.ReadString();
                        break;
                    }
                    case 34: {
                        LocationId = input.ReadString();
                        break;
                    }
                    case 42: {
                        LocationName = input.ReadString();
                        break;
                    }
                    case 50: {
                        // An existing nested message is reused, so repeated tag-50 records merge
                        // into one instance instead of the last one replacing it.
                        if (inventoryCheckConfig_ == null)
                        {
                            InventoryCheckConfig = new global::IntegrationProxy.Proto.Protos.ProxyInventoryCheckConfig();
                        }
                        input.ReadMessage(InventoryCheckConfig);
                        break;
                    }
                    case 58: {
                        if (menuSyncConfig_ == null)
                        {
                            MenuSyncConfig = new global::IntegrationProxy.Proto.Protos.MenuSyncConfig();
                        }
                        input.ReadMessage(MenuSyncConfig);
                        break;
                    }
                    case 74: {
                        if (proxySyncConfig_ == null)
                        {
                            ProxySyncConfig = new global::IntegrationProxy.Proto.Protos.ProxySyncConfig();
                        }
                        input.ReadMessage(ProxySyncConfig);
                        break;
                    }
                    case 82:
                    {
                        if(menuTransformation_ == null)
                        {
                            MenuTransformation = new MenuTransformationVM();
                        }
                        input.ReadMessage(MenuTransformation);
                        break;
                    }
                    case 90: {
                        EnvironmentUrl = input.ReadString();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The parser builds a fresh empty message through this factory for each parse and then
        /// merges the input into it.
        /// </summary>
        private static readonly pb::MessageParser<ProxyConfigurationVM> _parser = new pb::MessageParser<ProxyConfigurationVM>(() => new ProxyConfigurationVM());
        /// <summary>
        /// Map codec: each entry's key uses tag 10 (entry field 1), its value uses tag 18 (entry
        /// field 2) with "" as the default, and the map field itself is tag 18.
        /// </summary>
        private static readonly pbc::MapField<string, string>.Codec _map_posConfig_codec
            = new pbc::MapField<string, string>.Codec(pb::FieldCodec.ForString(10), pb::FieldCodec.ForString(18, ""), 18);

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<ProxyConfigurationVM> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
            // Returns the descriptor at position 6 in ProxyActionReflection's list of message
            // types. Reflection-based tools such as JsonFormatter use it to find field names.
            get { return global::IntegrationProxy.Proto.Protos.ProxyActionReflection.Descriptor.MessageTypes[6]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }
    }
    public sealed partial class SyncHistoryVM : pb::IMessage<SyncHistoryVM>
        , pb::IBufferMessage
    {
        /// <summary>
        /// Same role as in ProxyConfigurationVM: holds tags that match no case, carried through
        /// writing, sizing, equality, hashing and cloning.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        public const int ConfigSyncFieldNumber = 1;
        /// <summary>
        /// All four fields share the SyncDetailVM type and are independent. Each is null when
        /// absent and is written under its own tag: 10, 18, 26 and 34 for fields 1 to 4.
        /// </summary>
        private global::IntegrationProxy.Proto.Protos.SyncDetailVM configSync_;


        public const int MenuSyncFieldNumber = 2;
        private global::IntegrationProxy.Proto.Protos.SyncDetailVM menuSync_;

        public const int Item86SyncFieldNumber = 3;
        private global::IntegrationProxy.Proto.Protos.SyncDetailVM item86Sync_;

        public const int LogSyncFieldNumber = 4;
        private global::IntegrationProxy.Proto.Protos.SyncDetailVM logSync_;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<SyncHistoryVM> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
            // Returns the descriptor at position 4 in ProxyActionReflection's list of message
            // types.
            get { return global::IntegrationProxy.Proto.Protos.ProxyActionReflection.Descriptor.MessageTypes[4]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public SyncHistoryVM()
        {
            
        }

        /// <summary>
        /// Each non-null detail is cloned, so changing a detail on the copy doesn't affect the
        /// source; absent details stay null.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public SyncHistoryVM(SyncHistoryVM other) : this()
        {
            configSync_ = other.configSync_ != null ? other.configSync_.Clone() : null;
            menuSync_ = other.menuSync_ != null ? other.menuSync_.Clone() : null;
            item86Sync_ = other.item86Sync_ != null ? other.item86Sync_.Clone() : null;
            logSync_ = other.logSync_ != null ? other.logSync_.Clone() : null;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public SyncHistoryVM Clone()
        {
            return new SyncHistoryVM(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::IntegrationProxy.Proto.Protos.SyncDetailVM ConfigSync
        {
            get
            {
                return configSync_;
            }
            // Assigning null makes the field absent. The assigned object is stored by reference,
            // so later changes to it show through this property.
            set
            {
                configSync_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::IntegrationProxy.Proto.Protos.SyncDetailVM MenuSync
        {
            get
            {
                return menuSync_;
            }
            set
            {
                menuSync_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::IntegrationProxy.Proto.Protos.SyncDetailVM Item86Sync
        {
            get
            {
                return item86Sync_;
            }
            set
            {
                item86Sync_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::IntegrationProxy.Proto.Protos.SyncDetailVM LogSync
        {
            get
            {
                return logSync_;
            }
            set
            {
                logSync_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other)
        {
            // A non-SyncHistoryVM argument becomes null through the as cast and compares unequal.
            return Equals(other as SyncHistoryVM);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(SyncHistoryVM other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            // Each detail is compared with object.Equals: null equals null, null never equals a
            // set detail, and otherwise SyncDetailVM's own Equals decides.
            if (!object.Equals(ConfigSync, other.ConfigSync)) return false;
            if (!object.Equals(MenuSync, other.MenuSync)) return false;
            if (!object.Equals(Item86Sync, other.Item86Sync)) return false;
            if (!object.Equals(LogSync, other.LogSync)) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode()
        {
            // Only set details contribute. An empty history hashes to 1, or to 1 XOR the
            // unknown-field hash when unrecognised data is present.
            int hash = 1;
            if (configSync_ != null) hash ^= ConfigSync.GetHashCode();
            if (menuSync_ != null) hash ^= MenuSync.GetHashCode();
            if (item86Sync_ != null) hash ^= Item86Sync.GetHashCode();
            if (logSync_ != null) hash ^= LogSync.GetHashCode();
            if (_unknownFields != null)
            {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString()
        {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output)
        {
            output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output)
        {
            // Tag 10 is (1 << 3) | 2. Each detail is written as a length-prefixed nested message,
            // in field order 1 to 4.
            if (configSync_ != null)
            {
                output.WriteRawTag(10);
                output.WriteMessage(ConfigSync);
            }
            if (menuSync_ != null)
            {
                output.WriteRawTag(18);
                output.WriteMessage(MenuSync);
            }
            if (item86Sync_ != null)
            {
                output.WriteRawTag(26);
                output.WriteMessage(Item86Sync);
            }
            if (logSync_ != null)
            {
                output.WriteRawTag(34);
                output.WriteMessage(LogSync);
            }
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize()
        {
            // Example: a ConfigSync whose own size is 5 bytes adds 1 (tag) + 1 (length) + 5 = 7. A
            // history with no details and no unknown data has size 0.
            int size = 0;
            if (configSync_ != null)
            {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(ConfigSync);
            }
            if (menuSync_ != null)
            {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(MenuSync);
            }
            if (item86Sync_ != null)
            {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Item86Sync);
            }
            if (logSync_ != null)
            {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(LogSync);
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(SyncHistoryVM other)
        {
            // A null argument leaves the message unchanged.
            if (other == null)
            {
                return;
            }
            if (other.configSync_ != null)
            {
                // Details are merged field by field instead of being replaced. A detail that is
                // set only in this message is kept, and one set only in other is copied in through
                // an empty instance.
                if (configSync_ == null)
                {
                    ConfigSync = new global::IntegrationProxy.Proto.Protos.SyncDetailVM();
                }
                ConfigSync.MergeFrom(other.ConfigSync);
            }
            if (other.menuSync_ != null)
            {
                if (menuSync_ == null)
                {
                    MenuSync = new global::IntegrationProxy.Proto.Protos.SyncDetailVM();
                }
                MenuSync.MergeFrom(other.MenuSync);
            }
            if (other.item86Sync_ != null)
            {
                if (item86Sync_ == null)
                {
                    Item86Sync = new global::IntegrationProxy.Proto.Protos.SyncDetailVM();
                }
                Item86Sync.MergeFrom(other.Item86Sync);
            }
            if (other.logSync_ != null)
            {
                if (logSync_ == null)
                {
                    LogSync = new global::IntegrationProxy.Proto.Protos.SyncDetailVM();
                }
                LogSync.MergeFrom(other.LogSync);
            }
            // Unrecognised data from both messages is kept together.
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input)
        {
            uint tag;
            // The loop stops when ReadTag returns 0, at the end of the input or of the enclosing
            // length limit.
            while ((tag = input.ReadTag()) != 0)
            {
                switch(tag)
                {
                    default:
                        // Tags outside 10, 18, 26 and 34 are stored rather than dropped, so they
                        // survive a re-serialization.
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 10: {
                        // If a ConfigSync already exists, the incoming bytes merge into it. Two
                        // tag-10 records therefore combine into one detail.
                        if (configSync_ == null)
                        {
                            ConfigSync = new global::IntegrationProxy.Proto.Protos.SyncDetailVM();
                        }
                        input.ReadMessage(ConfigSync);
                        break;
                    }
                    case 18: {
                        if (menuSync_ == null)
                        {
                            MenuSync = new global::IntegrationProxy.Proto.Protos.SyncDetailVM();
                        }
                        input.ReadMessage(MenuSync);
                        break;
                    }
                    case 26: {
                        if (item86Sync_ == null)
                        {
                            Item86Sync = new global::IntegrationProxy.Proto.Protos.SyncDetailVM();
                        }
                        input.ReadMessage(Item86Sync);
                        break;
                    }
                    case 34: {
                        if (logSync_ == null)
                        {
                            LogSync = new global::IntegrationProxy.Proto.Protos.SyncDetailVM();
                        }
                        input.ReadMessage(LogSync);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Used by the static Parser property: each parse starts from a new empty SyncHistoryVM.
        /// </summary>
        private static readonly pb::MessageParser<SyncHistoryVM> _parser = new pb::MessageParser<SyncHistoryVM>(() => new SyncHistoryVM());
    }
    #endregion
}

#endregion Designer generated code
