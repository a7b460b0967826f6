/*
 * Defines two protobuf message types for the kiosk order service: one order line with its scalar
 * fields and nested modifier and discount lists, and one group of product choices. Each type
 * serialises itself through InternalWriteTo, sizes itself with CalculateSize, and parses through
 * InternalMergeFrom; these three must agree on the same tag numbers and the same skip-if-default
 * rule. Data enters either by setters, by MergeFrom from another instance, or by parsing bytes,
 * and all three paths land in the same private fields. Tags the code does not recognise are kept
 * in _unknownFields and written back out, so passing a message through this type preserves fields
 * from a newer schema.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace IntegrationProxy.Proto.Kiosk {
  #region Messages
  /// <summary>
  /// One order line. String fields are never null because every setter passes through CheckNotNull,
  /// and empty string or zero is treated as "not set" in every method below: such values are not
  /// serialised, not hashed and not copied by MergeFrom.
  /// </summary>
  public sealed class OrderItem : pb::IMessage<OrderItem>, pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory builds an empty OrderItem, which is then filled by
    /// InternalMergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<OrderItem> _parser = new pb::MessageParser<OrderItem>(() => new OrderItem());
    /// <summary>
    /// Holds wire fields whose tags InternalMergeFrom does not match; it stays null until the first
    /// unknown tag arrives, which is why every use checks for null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<OrderItem> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      // Returns entry 21 of the message types in the reflection descriptor; this index must match
      // this message's position in that descriptor list, or reflection-based tools will describe
      // the wrong message.
      get { return global::IntegrationProxy.Proto.Kiosk.ProxyOrderServiceReflection.Descriptor.MessageTypes[21]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public OrderItem() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public OrderItem(OrderItem other) : this() {
      menuItemId_ = other.menuItemId_;
      quantity_ = other.quantity_;
      // The lists get new instances via Clone, so adding to or removing from one message's list
      // leaves the other's list unchanged; the strings and ints can be shared directly because
      // they are immutable.
      modifiers_ = other.modifiers_.Clone();
      categoryId_ = other.categoryId_;
      categoryName_ = other.categoryName_;
      transformRulesMetadata_ = other.transformRulesMetadata_;
      name_ = other.name_;
      specialRequest_ = other.specialRequest_;
      discounts_ = other.discounts_.Clone();
      posData_ = other.posData_;
      finalItemPrice_ = other.finalItemPrice_;
      // Unknown fields are cloned too, so the copy re-serialises to the same bytes as the
      // original.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public OrderItem Clone() {
      return new OrderItem(this);
    }

    /// <summary>
    /// Field numbers are part of the wire format; changing one breaks compatibility with any peer
    /// that uses the old number.
    /// </summary>
    public const int MenuItemIdFieldNumber = 1;
    private string menuItemId_ = "";
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public string MenuItemId {
          get { return menuItemId_; }
          set {
            // A null assignment throws here rather than being stored, which keeps the later Length
            // checks from failing on null.
            menuItemId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
    }

    public const int QuantityFieldNumber = 2;
    private int quantity_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public int Quantity {
          get { return quantity_; }
          set {
            quantity_ = value;
          }
    }

    public const int ModifiersFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3 with wire type 2 (3 &lt;&lt; 3 | 2), the length-delimited form each
    /// ItemModifier is written in.
    /// </summary>
    private static readonly pb::FieldCodec<global::IntegrationProxy.Proto.Kiosk.ItemModifier> _repeated_modifiers_codec
        = pb::FieldCodec.ForMessage(26, global::IntegrationProxy.Proto.Kiosk.ItemModifier.Parser);
    /// <summary>
    /// Readonly and exposed only through a getter, so callers change modifiers by editing this list
    /// in place, never by replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<global::IntegrationProxy.Proto.Kiosk.ItemModifier> modifiers_ = new pbc::RepeatedField<global::IntegrationProxy.Proto.Kiosk.ItemModifier>();
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public pbc::RepeatedField<global::IntegrationProxy.Proto.Kiosk.ItemModifier> Modifiers {
      get { return modifiers_; }
    }

    public const int CategoryIdFieldNumber = 4;
    private string categoryId_ = "";
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public string CategoryId {
          get { return categoryId_; }
          set {
            categoryId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
    }

    public const int CategoryNameFieldNumber = 5;
    private string categoryName_ = "";
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public string CategoryName {
          get { return categoryName_; }
          set {
            categoryName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
    }

    public const int TransformRulesMetadataFieldNumber = 6;
    private string transformRulesMetadata_ = "";
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public string TransformRulesMetadata {
          get { return transformRulesMetadata_; }
          set {
            transformRulesMetadata_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
    }

    public const int NameFieldNumber = 7;
    private string name_ = "";
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public string Name {
          get { return name_; }
          set {
            name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
    }

    public const int SpecialRequestFieldNumber = 8;
    private string specialRequest_ = "";
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public string SpecialRequest {
          get { return specialRequest_; }
          set {
            specialRequest_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
    }

    public const int DiscountsFieldNumber = 9;
    /// <summary>
    /// Tag 74 is field 9 with wire type 2 (9 &lt;&lt; 3 | 2), one length-delimited OrderDiscount
    /// per entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::IntegrationProxy.Proto.Kiosk.OrderDiscount> _repeated_discounts_codec
        = pb::FieldCodec.ForMessage(74, global::IntegrationProxy.Proto.Kiosk.OrderDiscount.Parser);
    private readonly pbc::RepeatedField<global::IntegrationProxy.Proto.Kiosk.OrderDiscount> discounts_ = new pbc::RepeatedField<global::IntegrationProxy.Proto.Kiosk.OrderDiscount>();
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public pbc::RepeatedField<global::IntegrationProxy.Proto.Kiosk.OrderDiscount> Discounts {
      get { return discounts_; }
    }

    public const int PosDataFieldNumber = 10;
    private string posData_ = "";
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public string PosData {
          get { return posData_; }
          set {
            posData_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
    }

    public const int FinalItemPriceFieldNumber = 11;
    /// <summary>
    /// Plain int with no unit enforced here; zero counts as unset and is neither written nor
    /// merged.
    /// </summary>
    private int finalItemPrice_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public int FinalItemPrice {
          get { return finalItemPrice_; }
          set {
            finalItemPrice_ = value;
          }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other) {
      // Any object that is not an OrderItem, including null, becomes null through the cast and so
      // compares unequal.
      return Equals(other as OrderItem);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(OrderItem other) {
      // Reference checks come first so that comparing an instance with itself skips the
      // field-by-field walk.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (MenuItemId != other.MenuItemId) return false;
      if (Quantity != other.Quantity) return false;
      // List equality compares the entries in order, so the same modifiers in a different order
      // make the messages unequal.
      if(!modifiers_.Equals(other.modifiers_)) return false;
      if (CategoryId != other.CategoryId) return false;
      if (CategoryName != other.CategoryName) return false;
      if (TransformRulesMetadata != other.TransformRulesMetadata) return false;
      if (Name != other.Name) return false;
      if (SpecialRequest != other.SpecialRequest) return false;
      if(!discounts_.Equals(other.discounts_)) return false;
      if (PosData != other.PosData) return false;
      if (FinalItemPrice != other.FinalItemPrice) return false;
      // The static object.Equals treats two null unknown-field sets as equal, so messages with no
      // unknown fields compare by their known fields alone.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each set field; skipping default values keeps the hash consistent
      // with Equals, since an unset and a zero Quantity compare equal.
      int hash = 1;
      if (MenuItemId.Length != 0) hash ^= MenuItemId.GetHashCode();
      if (Quantity != 0) hash ^= Quantity.GetHashCode();
      // List hashes are mixed in always, because an empty list is a valid value with its own hash.
      hash ^= modifiers_.GetHashCode();
      if (CategoryId.Length != 0) hash ^= CategoryId.GetHashCode();
      if (CategoryName.Length != 0) hash ^= CategoryName.GetHashCode();
      if (TransformRulesMetadata.Length != 0) hash ^= TransformRulesMetadata.GetHashCode();
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (SpecialRequest.Length != 0) hash ^= SpecialRequest.GetHashCode();
      hash ^= discounts_.GetHashCode();
      if (PosData.Length != 0) hash ^= PosData.GetHashCode();
      if (FinalItemPrice != 0) hash ^= FinalItemPrice.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public override string ToString() {
      // Produces a JSON rendering for logs and debugging, not a format meant to be parsed back.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage ends up calling InternalWriteTo below, so that method is the one place the
      // byte layout is defined.
      output.WriteRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each field is written only when non-default; a message with every field default serialises
      // to zero bytes plus any unknown fields.
      if (MenuItemId.Length != 0) {
        // Tag 10 is field 1 with wire type 2 (1 << 3 | 2), a length-prefixed UTF-8 string.
        output.WriteRawTag(10);
        output.WriteString(MenuItemId);
      }
      if (Quantity != 0) {
        // Tag 16 is field 2 with wire type 0 (2 << 3 | 0), a varint.
        output.WriteRawTag(16);
        output.WriteInt32(Quantity);
      }
      // Writes one tag 26 record per modifier, and nothing for an empty list.
      modifiers_.WriteTo(ref output, _repeated_modifiers_codec);
      if (CategoryId.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(CategoryId);
      }
      if (CategoryName.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(CategoryName);
      }
      if (TransformRulesMetadata.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(TransformRulesMetadata);
      }
      if (Name.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(Name);
      }
      if (SpecialRequest.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(SpecialRequest);
      }
      discounts_.WriteTo(ref output, _repeated_discounts_codec);
      if (PosData.Length != 0) {
        output.WriteRawTag(82);
        output.WriteString(PosData);
      }
      if (FinalItemPrice != 0) {
        // Tag 88 is field 11 with wire type 0 (11 << 3 | 0); at 88 it still fits in a single
        // varint byte.
        output.WriteRawTag(88);
        output.WriteInt32(FinalItemPrice);
      }
      // Unknown fields are appended after the known ones, so a round trip keeps them though not
      // necessarily in their original position.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize() {
      // Must count exactly the bytes InternalWriteTo emits, using the same skip-if-default tests,
      // or a length prefix written by a parent message will be wrong.
      int size = 0;
      if (MenuItemId.Length != 0) {
        // The 1 is the one-byte tag; ComputeStringSize adds the length prefix and the UTF-8 bytes,
        // so MenuItemId "abc" costs 1 + 1 + 3 = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(MenuItemId);
      }
      if (Quantity != 0) {
        // Int32 is a varint, so 5 costs 1 + 1 = 2 bytes, while a negative Quantity is
        // sign-extended and costs 1 + 10 = 11 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Quantity);
      }
      // The codec sizes each modifier as tag plus length prefix plus the modifier's own
      // CalculateSize.
      size += modifiers_.CalculateSize(_repeated_modifiers_codec);
      if (CategoryId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(CategoryId);
      }
      if (CategoryName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(CategoryName);
      }
      if (TransformRulesMetadata.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TransformRulesMetadata);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (SpecialRequest.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SpecialRequest);
      }
      size += discounts_.CalculateSize(_repeated_discounts_codec);
      if (PosData.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(PosData);
      }
      if (FinalItemPrice != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FinalItemPrice);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(OrderItem other) {
      // Merging from null leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so merging cannot clear a field: with this.Quantity 2,
      // a source Quantity of 0 leaves 2, and a source of 3 gives 3.
      if (other.MenuItemId.Length != 0) {
        MenuItemId = other.MenuItemId;
      }
      if (other.Quantity != 0) {
        Quantity = other.Quantity;
      }
      // Repeated fields append rather than replace: this [a] merged with other [b] gives [a, b],
      // and merging the same source twice duplicates its entries.
      modifiers_.Add(other.modifiers_);
      if (other.CategoryId.Length != 0) {
        CategoryId = other.CategoryId;
      }
      if (other.CategoryName.Length != 0) {
        CategoryName = other.CategoryName;
      }
      if (other.TransformRulesMetadata.Length != 0) {
        TransformRulesMetadata = other.TransformRulesMetadata;
      }
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.SpecialRequest.Length != 0) {
        SpecialRequest = other.SpecialRequest;
      }
      discounts_.Add(other.discounts_);
      if (other.PosData.Length != 0) {
        PosData = other.PosData;
      }
      if (other.FinalItemPrice != 0) {
        FinalItemPrice = other.FinalItemPrice;
      }
      // Combines both unknown-field sets, and may return null when both are null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      // Parses into the current state without clearing it first, so reading into a used instance
      // merges with what is already there.
      input.ReadRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag not matched below, including a known field number sent with an unexpected
            // wire type, is stored as an unknown field instead of failing the parse.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A repeated occurrence of a scalar field overwrites the earlier one, so the last
            // value in the stream wins.
            MenuItemId = input.ReadString();
            break;
          }
          case 16: {
            Quantity = input.ReadInt32();
            break;
          }
          case 26: {
            // Each tag 26 record adds one ItemModifier to the list; earlier entries are kept.
            modifiers_.AddEntriesFrom(ref input, _repeated_modifiers_codec);
            break;
          }
          case 34: {
            CategoryId = input.ReadString();
            break;
          }
          case 42: {
            CategoryName = input.ReadString();
            break;
          }
          case 50: {
            TransformRulesMetadata = input.ReadString();
            break;
          }
          case 58: {
            Name = input.ReadString();
            break;
          }
          case 66: {
            SpecialRequest = input.ReadString();
            break;
          }
          case 74: {
            // Discounts accumulate the same way as modifiers, one entry per tag 74 record.
            discounts_.AddEntriesFrom(ref input, _repeated_discounts_codec);
            break;
          }
          case 82: {
            PosData = input.ReadString();
            break;
          }
          case 88: {
            // A zero read here stores 0, which is indistinguishable afterwards from the field
            // never being sent.
            FinalItemPrice = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// A modifier group id with its list of product choices; it follows the same not-null,
  /// skip-if-default and unknown-field rules as OrderItem.
  /// </summary>
  public sealed class ProductChoiceGroup : pb::IMessage<ProductChoiceGroup>, pb::IBufferMessage
  {
    private static readonly pb::MessageParser<ProductChoiceGroup> _parser = new pb::MessageParser<ProductChoiceGroup>(() => new ProductChoiceGroup());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<ProductChoiceGroup> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      // Entry 22 of the reflection descriptor's message types must match this message's position
      // there.
      get { return global::IntegrationProxy.Proto.Kiosk.ProxyOrderServiceReflection.Descriptor.MessageTypes[22]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public ProductChoiceGroup() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public ProductChoiceGroup(ProductChoiceGroup other) : this() {
      modifierGroupId_ = other.modifierGroupId_;
      // The choices list gets its own instance, so later edits to either message's list do not
      // reach the other.
      choices_ = other.choices_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public ProductChoiceGroup Clone() {
      return new ProductChoiceGroup(this);
    }

    public const int ModifierGroupIdFieldNumber = 1;
    private string modifierGroupId_ = "";
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public string ModifierGroupId {
          get { return modifierGroupId_; }
          set {
            modifierGroupId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
    }

    public const int ChoicesFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 with wire type 2 (2 &lt;&lt; 3 | 2), one length-delimited ProductChoice
    /// per entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::IntegrationProxy.Proto.Kiosk.ProductChoice> _repeated_choices_codec
        = pb::FieldCodec.ForMessage(18, global::IntegrationProxy.Proto.Kiosk.ProductChoice.Parser);
    private readonly pbc::RepeatedField<global::IntegrationProxy.Proto.Kiosk.ProductChoice> choices_ = new pbc::RepeatedField<global::IntegrationProxy.Proto.Kiosk.ProductChoice>();
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public pbc::RepeatedField<global::IntegrationProxy.Proto.Kiosk.ProductChoice> Choices {
      get { return choices_; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as ProductChoiceGroup);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(ProductChoiceGroup other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ModifierGroupId != other.ModifierGroupId) return false;
      // Choices compare in order, so a reordered list makes the groups unequal.
      if(!choices_.Equals(other.choices_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode() {
      int hash = 1;
      if (ModifierGroupId.Length != 0) hash ^= ModifierGroupId.GetHashCode();
      hash ^= choices_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (ModifierGroupId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(ModifierGroupId);
      }
      // Writes the choices after the group id, in field-number order, and nothing for an empty
      // list.
      choices_.WriteTo(ref output, _repeated_choices_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (ModifierGroupId.Length != 0) {
        // One tag byte plus the length-prefixed string, matching what InternalWriteTo writes for
        // field 1.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ModifierGroupId);
      }
      size += choices_.CalculateSize(_repeated_choices_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(ProductChoiceGroup other) {
      if (other == null) {
        return;
      }
      if (other.ModifierGroupId.Length != 0) {
        ModifierGroupId = other.ModifierGroupId;
      }
      // Appends the source's choices after the existing ones; an empty ModifierGroupId in the
      // source keeps the current id.
      choices_.Add(other.choices_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Loops until ReadTag returns 0; unknown tags are kept so they can be re-serialised.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            ModifierGroupId = input.ReadString();
            break;
          }
          case 18: {
            // Each tag 18 record adds one ProductChoice; repeated records accumulate rather than
            // replace.
            choices_.AddEntriesFrom(ref input, _repeated_choices_codec);
            break;
          }
        }
      }
    }
  }

  #endregion
}

#endregion Designer generated code
