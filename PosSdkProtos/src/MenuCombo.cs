/*
 * Holds one menu combo as a protocol buffers message and converts it to and from the binary wire
 * format. Values live in private fields behind properties: plain string setters reject null, while
 * Price, BasePrice and DisplayName use nullable wrapper fields where null means "not sent".
 * Writing goes from WriteTo into InternalWriteTo, and CalculateSize must predict exactly the bytes
 * that path emits. Parsing goes from MergeFrom(CodedInputStream) into InternalMergeFrom, which
 * dispatches on each wire tag. The copy constructor, Equals, GetHashCode, the write and size paths
 * and both MergeFrom overloads all walk the same field list, so a new field has to be added to
 * each of them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pos.Sdk.Protos {

  /// <summary>
  /// A combo from the menu.
  /// </summary>
  public sealed class MenuCombo : pb::IMessage<MenuCombo>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory makes an empty MenuCombo; parsing then fills that instance
    /// through MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<MenuCombo> _parser = new pb::MessageParser<MenuCombo>(() => new MenuCombo());
    /// <summary>
    /// Holds fields whose tags this class does not recognise, so that reading and rewriting a
    /// message keeps them. It stays null until such a field is read or merged in.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<MenuCombo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is taken by position from MenuReflection's list of message types, so this
      // index has to match where this message sits in that list.
      get { return global::Pos.Sdk.Protos.MenuReflection.Descriptor.MessageTypes[29]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MenuCombo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MenuCombo(MenuCombo other) : this() {
      id_ = other.id_;
      name_ = other.name_;
      description_ = other.description_;
      imagePath_ = other.imagePath_;
      Price = other.Price;
      posData_ = other.posData_;
      menuComboComponentIds_ = other.menuComboComponentIds_.Clone();
      availability_ = other.availability_ != null ? other.availability_.Clone() : null;
      calorieText_ = other.calorieText_;
      itemModifierGroupOverrides_ = other.itemModifierGroupOverrides_.Clone();
      itemModifierOverrides_ = other.itemModifierOverrides_.Clone();
      BasePrice = other.BasePrice;
      DisplayName = other.DisplayName;
      orderTypeAvailability_ = other.orderTypeAvailability_.Clone();
      // Unknown fields are copied as well, so a clone writes the same bytes as its source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MenuCombo Clone() {
      // Deep copy built by the copy constructor above.
      return new MenuCombo(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    /// <summary>
    /// Starts as "" and the setter rejects null, so this property never returns null. That is why
    /// the Length checks in the hash, write, size and merge code need no null guard.
    /// </summary>
    private string id_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Id {
      get { return id_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, so callers clear the field by
        // assigning "" instead.
        id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 2;
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Name {
      get { return name_; }
      set {
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "description" field.</summary>
    public const int DescriptionFieldNumber = 3;
    private string description_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Description {
      get { return description_; }
      set {
        description_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "image_path" field.</summary>
    public const int ImagePathFieldNumber = 5;
    private string imagePath_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ImagePath {
      get { return imagePath_; }
      set {
        imagePath_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "price" field.</summary>
    public const int PriceFieldNumber = 6;
    /// <summary>
    /// Price is written as a nested wrapper message under tag 50, which is (6 &lt;&lt; 3) | 2:
    /// field 6 with the length-delimited wire type.
    /// </summary>
    private static readonly pb::FieldCodec<int?> _single_price_codec = pb::FieldCodec.ForStructWrapper<int>(50);
    /// <summary>
    /// Null means no price was sent. Zero is a real price and is kept apart from null in every
    /// method below.
    /// </summary>
    private int? price_;
    /// <summary>
    ///
    ///  the price of the combo, optional
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int? Price {
      get { return price_; }
      set {
        price_ = value;
      }
    }

    /// <summary>Field number for the "pos_data" field.</summary>
    public const int PosDataFieldNumber = 7;
    private string posData_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string PosData {
      get { return posData_; }
      set {
        posData_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "menu_combo_component_ids" field.</summary>
    public const int MenuComboComponentIdsFieldNumber = 9;
    /// <summary>
    /// Each element is written as its own entry with tag 74, which is (9 &lt;&lt; 3) | 2.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_menuComboComponentIds_codec
        = pb::FieldCodec.ForString(74);
    /// <summary>
    /// Readonly and never replaced. Callers change the list's contents through the property, and
    /// merging and parsing append to it.
    /// </summary>
    private readonly pbc::RepeatedField<string> menuComboComponentIds_ = new pbc::RepeatedField<string>();
    /// <summary>
    ///
    ///IDs of the unique components of the combo.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<string> MenuComboComponentIds {
      get { return menuComboComponentIds_; }
    }

    /// <summary>Field number for the "availability" field.</summary>
    public const int AvailabilityFieldNumber = 10;
    /// <summary>
    /// Null until it is set or read. Parsing and merging then merge into this existing object
    /// instead of replacing it.
    /// </summary>
    private MenuEntityAvailability availability_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MenuEntityAvailability Availability {
      get { return availability_; }
      set {
        availability_ = value;
      }
    }

    /// <summary>Field number for the "calorie_text" field.</summary>
    public const int CalorieTextFieldNumber = 11;
    private string calorieText_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string CalorieText {
      get { return calorieText_; }
      set {
        calorieText_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "item_modifier_group_overrides" field.</summary>
    public const int ItemModifierGroupOverridesFieldNumber = 12;
    /// <summary>
    /// Each override is written as a length-delimited nested message under tag 98, which is (12
    /// &lt;&lt; 3) | 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::Pos.Sdk.Protos.MenuComboItemModifierGroupOverride> _repeated_itemModifierGroupOverrides_codec
        = pb::FieldCodec.ForMessage(98, global::Pos.Sdk.Protos.MenuComboItemModifierGroupOverride.Parser);
    private readonly pbc::RepeatedField<global::Pos.Sdk.Protos.MenuComboItemModifierGroupOverride> itemModifierGroupOverrides_ = new pbc::RepeatedField<global::Pos.Sdk.Protos.MenuComboItemModifierGroupOverride>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Pos.Sdk.Protos.MenuComboItemModifierGroupOverride> ItemModifierGroupOverrides {
      get { return itemModifierGroupOverrides_; }
    }

    /// <summary>Field number for the "item_modifier_overrides" field.</summary>
    public const int ItemModifierOverridesFieldNumber = 13;
    private static readonly pb::FieldCodec<global::Pos.Sdk.Protos.MenuComboItemModifierOverride> _repeated_itemModifierOverrides_codec
        = pb::FieldCodec.ForMessage(106, global::Pos.Sdk.Protos.MenuComboItemModifierOverride.Parser);
    /// <summary>
    /// Tag 106 is (13 &lt;&lt; 3) | 2. Like the other lists, this one is only cleared or replaced
    /// through its contents.
    /// </summary>
    private readonly pbc::RepeatedField<global::Pos.Sdk.Protos.MenuComboItemModifierOverride> itemModifierOverrides_ = new pbc::RepeatedField<global::Pos.Sdk.Protos.MenuComboItemModifierOverride>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Pos.Sdk.Protos.MenuComboItemModifierOverride> ItemModifierOverrides {
      get { return itemModifierOverrides_; }
    }

    /// <summary>Field number for the "base_price" field.</summary>
    public const int BasePriceFieldNumber = 14;
    /// <summary>
    /// Same wrapper scheme as Price, under tag 114, which is (14 &lt;&lt; 3) | 2. Null here means
    /// no base price was sent.
    /// </summary>
    private static readonly pb::FieldCodec<int?> _single_basePrice_codec = pb::FieldCodec.ForStructWrapper<int>(114);
    private int? basePrice_;
    /// <summary>
    ///
    ///  the base price of the combo (not including modifiers), optional
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int? BasePrice {
      get { return basePrice_; }
      set {
        basePrice_ = value;
      }
    }

    /// <summary>Field number for the "display_name" field.</summary>
    public const int DisplayNameFieldNumber = 15;
    /// <summary>
    /// The class wrapper keeps null (absent) apart from "" (present but empty). Tag 122 is (15
    /// &lt;&lt; 3) | 2.
    /// </summary>
    private static readonly pb::FieldCodec<string> _single_displayName_codec = pb::FieldCodec.ForClassWrapper<string>(122);
    private string displayName_;
    /// <summary>
    ///
    ///the computed display name. In most cases, this has the same value as name, except in
    ///assignment queues, it gets overridden
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string DisplayName {
      get { return displayName_; }
      set {
        // Unlike the plain string properties, this setter accepts null, which marks the field as
        // unset.
        displayName_ = value;
      }
    }

    /// <summary>Field number for the "order_type_availability" field.</summary>
    public const int OrderTypeAvailabilityFieldNumber = 16;
    /// <summary>
    /// Tag 130 is (16 &lt;&lt; 3) | 2. It is above 127, so its varint form takes two bytes.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_orderTypeAvailability_codec
        = pb::FieldCodec.ForString(130);
    private readonly pbc::RepeatedField<string> orderTypeAvailability_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<string> OrderTypeAvailability {
      get { return orderTypeAvailability_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The "as" cast turns any non-MenuCombo into null, which the typed overload reports as
      // unequal.
      return Equals(other as MenuCombo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(MenuCombo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared in field-number order and the first difference returns false. The
      // nullable comparisons treat null and 0 as different, so an unset Price does not equal a
      // Price of 0.
      if (Id != other.Id) return false;
      if (Name != other.Name) return false;
      if (Description != other.Description) return false;
      if (ImagePath != other.ImagePath) return false;
      if (Price != other.Price) return false;
      if (PosData != other.PosData) return false;
      // RepeatedField equality compares elements one by one in order. The same IDs in a different
      // order make the combos unequal.
      if(!menuComboComponentIds_.Equals(other.menuComboComponentIds_)) return false;
      // object.Equals covers one or both sides being null and otherwise uses
      // MenuEntityAvailability's own Equals.
      if (!object.Equals(Availability, other.Availability)) return false;
      if (CalorieText != other.CalorieText) return false;
      if(!itemModifierGroupOverrides_.Equals(other.itemModifierGroupOverrides_)) return false;
      if(!itemModifierOverrides_.Equals(other.itemModifierOverrides_)) return false;
      if (BasePrice != other.BasePrice) return false;
      if (DisplayName != other.DisplayName) return false;
      if(!orderTypeAvailability_.Equals(other.orderTypeAvailability_)) return false;
      // Unknown fields count too, so two combos that differ only in unrecognised data are unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each field that is not at its default. Fields left at
      // their default add nothing. For example, Price null and Price 0 hash alike, since
      // 0.GetHashCode() is 0, even though Equals tells them apart.
      int hash = 1;
      if (Id.Length != 0) hash ^= Id.GetHashCode();
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (Description.Length != 0) hash ^= Description.GetHashCode();
      if (ImagePath.Length != 0) hash ^= ImagePath.GetHashCode();
      if (price_ != null) hash ^= Price.GetHashCode();
      if (PosData.Length != 0) hash ^= PosData.GetHashCode();
      // Repeated fields are always mixed in, even when empty, because equal lists give equal
      // hashes.
      hash ^= menuComboComponentIds_.GetHashCode();
      if (availability_ != null) hash ^= Availability.GetHashCode();
      if (CalorieText.Length != 0) hash ^= CalorieText.GetHashCode();
      hash ^= itemModifierGroupOverrides_.GetHashCode();
      hash ^= itemModifierOverrides_.GetHashCode();
      if (basePrice_ != null) hash ^= BasePrice.GetHashCode();
      if (displayName_ != null) hash ^= DisplayName.GetHashCode();
      hash ^= orderTypeAvailability_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Returns the JSON form of the message, meant for logs and debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage sets up a write context and calls InternalWriteTo below.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Under proto3 rules a string equal to "" is not written. Otherwise the one-byte tag 10,
      // which is (1 << 3) | 2, comes first, followed by the length-prefixed UTF-8 text.
      if (Id.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Id);
      }
      if (Name.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      if (Description.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Description);
      }
      if (ImagePath.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(ImagePath);
      }
      // The wrapper is written whenever it is non-null, including a value of 0, so the fact that a
      // price was set survives a round trip.
      if (price_ != null) {
        _single_price_codec.WriteTagAndValue(ref output, Price);
      }
      if (PosData.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(PosData);
      }
      // Writes nothing for an empty list. Otherwise it writes each string with its own tag 74.
      menuComboComponentIds_.WriteTo(ref output, _repeated_menuComboComponentIds_codec);
      if (availability_ != null) {
        // Tag 82 is (10 << 3) | 2. WriteMessage writes the nested message's length and then its
        // fields.
        output.WriteRawTag(82);
        output.WriteMessage(Availability);
      }
      if (CalorieText.Length != 0) {
        output.WriteRawTag(90);
        output.WriteString(CalorieText);
      }
      itemModifierGroupOverrides_.WriteTo(ref output, _repeated_itemModifierGroupOverrides_codec);
      itemModifierOverrides_.WriteTo(ref output, _repeated_itemModifierOverrides_codec);
      if (basePrice_ != null) {
        _single_basePrice_codec.WriteTagAndValue(ref output, BasePrice);
      }
      if (displayName_ != null) {
        _single_displayName_codec.WriteTagAndValue(ref output, DisplayName);
      }
      orderTypeAvailability_.WriteTo(ref output, _repeated_orderTypeAvailability_codec);
      // Unknown fields are written last, after every known field.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // The total must equal the byte count InternalWriteTo produces. Each "1 +" is the
      // single-byte tag of a field numbered 1 to 15, since those tags are below 128. For example,
      // Id "abc" adds 1 tag byte, 1 length byte and 3 text bytes, which is 5.
      int size = 0;
      if (Id.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (Description.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Description);
      }
      if (ImagePath.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ImagePath);
      }
      if (price_ != null) {
        // The codec counts the tag together with the nested wrapper message and its length prefix.
        size += _single_price_codec.CalculateSizeWithTag(Price);
      }
      if (PosData.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(PosData);
      }
      size += menuComboComponentIds_.CalculateSize(_repeated_menuComboComponentIds_codec);
      if (availability_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Availability);
      }
      if (CalorieText.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(CalorieText);
      }
      size += itemModifierGroupOverrides_.CalculateSize(_repeated_itemModifierGroupOverrides_codec);
      size += itemModifierOverrides_.CalculateSize(_repeated_itemModifierOverrides_codec);
      if (basePrice_ != null) {
        size += _single_basePrice_codec.CalculateSizeWithTag(BasePrice);
      }
      if (displayName_ != null) {
        size += _single_displayName_codec.CalculateSizeWithTag(DisplayName);
      }
      // Field 16's two-byte tag is counted inside the codec, so no "1 +" is added here.
      size += orderTypeAvailability_.CalculateSize(_repeated_orderTypeAvailability_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(MenuCombo other) {
      // Merging from null does nothing.
      if (other == null) {
        return;
      }
      // A string is copied only when the other message's value is non-empty, so merging can never
      // clear a field back to "".
      if (other.Id.Length != 0) {
        Id = other.Id;
      }
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.Description.Length != 0) {
        Description = other.Description;
      }
      if (other.ImagePath.Length != 0) {
        ImagePath = other.ImagePath;
      }
      // A set Price in other replaces this one unless it is 0 and this one is already set. For
      // example, 5 merged with 0 stays 5, while null merged with 0 becomes 0.
      if (other.price_ != null) {
        if (price_ == null || other.Price != 0) {
          Price = other.Price;
        }
      }
      if (other.PosData.Length != 0) {
        PosData = other.PosData;
      }
      // Lists are appended without removing duplicates, so merging the same combo twice doubles
      // its component IDs.
      menuComboComponentIds_.Add(other.menuComboComponentIds_);
      // A missing Availability is created first, and then the other's fields are merged into it
      // recursively rather than replacing the object.
      if (other.availability_ != null) {
        if (availability_ == null) {
          Availability = new global::Pos.Sdk.Protos.MenuEntityAvailability();
        }
        Availability.MergeFrom(other.Availability);
      }
      if (other.CalorieText.Length != 0) {
        CalorieText = other.CalorieText;
      }
      itemModifierGroupOverrides_.Add(other.itemModifierGroupOverrides_);
      itemModifierOverrides_.Add(other.itemModifierOverrides_);
      if (other.basePrice_ != null) {
        if (basePrice_ == null || other.BasePrice != 0) {
          BasePrice = other.BasePrice;
        }
      }
      if (other.displayName_ != null) {
        // Same rule as the prices: a present "" only fills a DisplayName that is unset and never
        // overwrites a set one.
        if (displayName_ == null || other.DisplayName != "") {
          DisplayName = other.DisplayName;
        }
      }
      orderTypeAvailability_.Add(other.orderTypeAvailability_);
      // Unknown fields from both messages are combined and not replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage calls InternalMergeFrom below. Reading into a filled object merges into it
      // and does not reset it first.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag with no matching case is stored and kept. This includes a known field number
            // sent with another wire type, such as field 1 as a varint with tag 8.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // If a plain field appears more than once, the last value read wins.
            Id = input.ReadString();
            break;
          }
          case 18: {
            Name = input.ReadString();
            break;
          }
          case 26: {
            Description = input.ReadString();
            break;
          }
          case 42: {
            ImagePath = input.ReadString();
            break;
          }
          case 50: {
            int? value = _single_price_codec.Read(ref input);
            // A wrapper that decodes to 0 only fills an unset Price, which matches the
            // MergeFrom(MenuCombo) rule.
            if (price_ == null || value != 0) {
              Price = value;
            }
            break;
          }
          case 58: {
            PosData = input.ReadString();
            break;
          }
          case 74: {
            // Each occurrence appends its entries, so IDs spread over several tag-74 entries all
            // end up in the list.
            menuComboComponentIds_.AddEntriesFrom(ref input, _repeated_menuComboComponentIds_codec);
            break;
          }
          case 82: {
            // Repeated occurrences of field 10 are merged into a single Availability object.
            if (availability_ == null) {
              Availability = new global::Pos.Sdk.Protos.MenuEntityAvailability();
            }
            input.ReadMessage(Availability);
            break;
          }
          case 90: {
            CalorieText = input.ReadString();
            break;
          }
          case 98: {
            // Each tag-98 entry parses one override through its own Parser and appends it.
            itemModifierGroupOverrides_.AddEntriesFrom(ref input, _repeated_itemModifierGroupOverrides_codec);
            break;
          }
          case 106: {
            itemModifierOverrides_.AddEntriesFrom(ref input, _repeated_itemModifierOverrides_codec);
            break;
          }
          case 114: {
            int? value = _single_basePrice_codec.Read(ref input);
            if (basePrice_ == null || value != 0) {
              BasePrice = value;
            }
            break;
          }
          case 122: {
            string value = _single_displayName_codec.Read(ref input);
            // An empty DisplayName only fills an unset one, which matches the merge rule above.
            if (displayName_ == null || value != "") {
              DisplayName = value;
            }
            break;
          }
          case 130: {
            // Tag 130 entries append to the order type list, like the other repeated string field.
            orderTypeAvailability_.AddEntriesFrom(ref input, _repeated_orderTypeAvailability_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
