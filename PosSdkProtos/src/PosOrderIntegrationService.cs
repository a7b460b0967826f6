#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pos.Sdk.Protos {

#region Messages

/// <summary>
/// Request message with ten fields. Seven are nested messages or nullable wrapper values whose null
/// means "not present". SessionId is a string that is empty when unset, and Discounts is a list
/// that is empty when unset. Nested messages are shared by reference through the setters; only the
/// copy constructor and Clone make deep copies.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
public sealed class ValidateOrderRequest : pb::IMessage<ValidateOrderRequest>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared parser whose factory creates an empty instance that parsing then fills through
  /// MergeFrom; the static Parser property hands it out.
  /// </summary>
  private static readonly pb::MessageParser<ValidateOrderRequest> _parser = new pb::MessageParser<ValidateOrderRequest>(() => new ValidateOrderRequest());
  /// <summary>
  /// Holds fields read from the wire with tags this class has no case for; it stays null until the
  /// first such field arrives.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<ValidateOrderRequest> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 4 is this message's position among the top-level messages of the reflection class's
    // file descriptor; reordering messages there without changing this index would attach the
    // wrong descriptor to the type.
    get { return global::Pos.Sdk.Protos.PosOrderIntegrationServiceReflection.Descriptor.MessageTypes[4]; }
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
  public ValidateOrderRequest() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ValidateOrderRequest(ValidateOrderRequest other) : this() {
    // Nested messages are cloned so the copy shares no mutable state with the source; a null
    // source field stays null. Strings and the nullable int are immutable or value types, so
    // assigning them is enough.
    posIntegrationConfig_ = other.posIntegrationConfig_ != null ? other.posIntegrationConfig_.Clone() : null;
    menu_ = other.menu_ != null ? other.menu_.Clone() : null;
    order_ = other.order_ != null ? other.order_.Clone() : null;
    tip_ = other.tip_ != null ? other.tip_.Clone() : null;
    sessionId_ = other.sessionId_;
    // The discounts list is cloned rather than shared; RepeatedField.Clone deep-clones message
    // elements, so adding to or editing either list leaves the other unchanged.
    discounts_ = other.discounts_.Clone();
    orderId_ = other.orderId_;
    loyaltyInfo_ = other.loyaltyInfo_ != null ? other.loyaltyInfo_.Clone() : null;
    identity_ = other.identity_ != null ? other.identity_.Clone() : null;
    charityAmount_ = other.charityAmount_;
    // UnknownFieldSet.Clone returns null for a null set, so a source with no unknown fields gives
    // a copy with none.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ValidateOrderRequest Clone() {
    // Returns a deep copy through the copy constructor, so callers can mutate the result freely.
    return new ValidateOrderRequest(this);
  }

  /// <summary>Field number for the "pos_integration_config" field.</summary>
  public const int PosIntegrationConfigFieldNumber = 1;
  /// <summary>
  /// Null means the config is absent: it is then skipped on write, in size, in hash and in merge.
  /// </summary>
  private global::Pos.Sdk.Protos.PosIntegrationConfig posIntegrationConfig_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Pos.Sdk.Protos.PosIntegrationConfig PosIntegrationConfig {
    get { return posIntegrationConfig_; }
    set {
      posIntegrationConfig_ = value;
    }
  }

  /// <summary>Field number for the "menu" field.</summary>
  public const int MenuFieldNumber = 2;
  /// <summary>
  /// Still fully serialized, compared, hashed and merged like the other nested fields even though
  /// the property is marked Obsolete.
  /// </summary>
  private global::Pos.Sdk.Protos.PosCatalog menu_;
  /// <summary>
  ///deprecated
  /// </summary>
  [global::System.ObsoleteAttribute]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Pos.Sdk.Protos.PosCatalog Menu {
    get { return menu_; }
    set {
      menu_ = value;
    }
  }

  /// <summary>Field number for the "order" field.</summary>
  public const int OrderFieldNumber = 3;
  private global::Pos.Sdk.Protos.PosOrder order_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Pos.Sdk.Protos.PosOrder Order {
    get { return order_; }
    set {
      order_ = value;
    }
  }

  /// <summary>Field number for the "tip" field.</summary>
  public const int TipFieldNumber = 4;
  private global::Pos.Sdk.Protos.OrderTip tip_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Pos.Sdk.Protos.OrderTip Tip {
    get { return tip_; }
    set {
      tip_ = value;
    }
  }

  /// <summary>Field number for the "session_id" field.</summary>
  public const int SessionIdFieldNumber = 5;
  /// <summary>
  /// Plain proto3 string: the empty string is the default and is never written, so "" and "not set"
  /// cannot be told apart on the wire.
  /// </summary>
  private string sessionId_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string SessionId {
    get { return sessionId_; }
    set {
      // Null is rejected here with an ArgumentNullException; use "" to clear the field.
      sessionId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "discounts" field.</summary>
  public const int DiscountsFieldNumber = 6;
  /// <summary>
  /// Tag 50 is field 6 with wire type 2, (6 &lt;&lt; 3) | 2; each discount is written as its own
  /// length-delimited entry under that tag.
  /// </summary>
  private static readonly pb::FieldCodec<global::Pos.Sdk.Protos.OrderDiscount> _repeated_discounts_codec
      = pb::FieldCodec.ForMessage(50, global::Pos.Sdk.Protos.OrderDiscount.Parser);
  /// <summary>
  /// Readonly and exposed without a setter, so callers fill or clear this list in place rather than
  /// replacing it.
  /// </summary>
  private readonly pbc::RepeatedField<global::Pos.Sdk.Protos.OrderDiscount> discounts_ = new pbc::RepeatedField<global::Pos.Sdk.Protos.OrderDiscount>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::Pos.Sdk.Protos.OrderDiscount> Discounts {
    get { return discounts_; }
  }

  /// <summary>Field number for the "order_id" field.</summary>
  public const int OrderIdFieldNumber = 7;
  /// <summary>
  /// Wrapper codec for tag 58 = (7 &lt;&lt; 3) | 2. The string is written inside a wrapper message,
  /// so a present empty string still produces bytes while null produces none.
  /// </summary>
  private static readonly pb::FieldCodec<string> _single_orderId_codec = pb::FieldCodec.ForClassWrapper<string>(58);
  /// <summary>
  /// Unlike SessionId, null here means absent and "" is a distinct present value, which the merge
  /// code treats specially.
  /// </summary>
  private string orderId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string OrderId {
    get { return orderId_; }
    set {
      orderId_ = value;
    }
  }

  /// <summary>Field number for the "loyalty_info" field.</summary>
  public const int LoyaltyInfoFieldNumber = 8;
  private global::Pos.Sdk.Protos.PayForOrderLoyaltyInfo loyaltyInfo_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Pos.Sdk.Protos.PayForOrderLoyaltyInfo LoyaltyInfo {
    get { return loyaltyInfo_; }
    set {
      loyaltyInfo_ = value;
    }
  }

  /// <summary>Field number for the "identity" field.</summary>
  public const int IdentityFieldNumber = 9;
  private global::Pos.Sdk.Protos.OrderIdentity identity_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Pos.Sdk.Protos.OrderIdentity Identity {
    get { return identity_; }
    set {
      identity_ = value;
    }
  }

  /// <summary>Field number for the "charity_amount" field.</summary>
  public const int CharityAmountFieldNumber = 10;
  /// <summary>
  /// Struct-wrapper codec for tag 82 = (10 &lt;&lt; 3) | 2, so an amount of 0 can be sent as
  /// present, distinct from null.
  /// </summary>
  private static readonly pb::FieldCodec<int?> _single_charityAmount_codec = pb::FieldCodec.ForStructWrapper<int>(82);
  /// <summary>
  /// Null means no charity amount; 0 is a real value that is still written.
  /// </summary>
  private int? charityAmount_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int? CharityAmount {
    get { return charityAmount_; }
    set {
      charityAmount_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    // Any non-ValidateOrderRequest argument, including null, becomes null through the as-cast and
    // so compares unequal.
    return Equals(other as ValidateOrderRequest);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(ValidateOrderRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals treats two nulls as equal and otherwise calls the nested message's own
    // field-by-field Equals, so this comparison is deep.
    if (!object.Equals(PosIntegrationConfig, other.PosIntegrationConfig)) return false;
    if (!object.Equals(Menu, other.Menu)) return false;
    if (!object.Equals(Order, other.Order)) return false;
    if (!object.Equals(Tip, other.Tip)) return false;
    // Ordinal string comparison; "" on both sides counts as equal.
    if (SessionId != other.SessionId) return false;
    // RepeatedField equality needs the same count and pairwise-equal elements in the same order.
    if(!discounts_.Equals(other.discounts_)) return false;
    // A null OrderId and an empty one differ here, matching their different wire forms.
    if (OrderId != other.OrderId) return false;
    if (!object.Equals(LoyaltyInfo, other.LoyaltyInfo)) return false;
    if (!object.Equals(Identity, other.Identity)) return false;
    // Lifted comparison on int?: null equals only null, so null and 0 differ.
    if (CharityAmount != other.CharityAmount) return false;
    // Unknown fields take part in equality, so two messages with identical known fields but
    // different unrecognized data compare unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // Starts at 1 and XORs in each present field's hash; fields that are null or empty are left
    // out, mirroring the presence rules used by Equals.
    int hash = 1;
    if (posIntegrationConfig_ != null) hash ^= PosIntegrationConfig.GetHashCode();
    if (menu_ != null) hash ^= Menu.GetHashCode();
    if (order_ != null) hash ^= Order.GetHashCode();
    if (tip_ != null) hash ^= Tip.GetHashCode();
    // An empty SessionId adds nothing, consistent with it being the unset default.
    if (SessionId.Length != 0) hash ^= SessionId.GetHashCode();
    // The list's hash is always mixed in; an empty list still contributes its own hash value.
    hash ^= discounts_.GetHashCode();
    if (orderId_ != null) hash ^= OrderId.GetHashCode();
    if (loyaltyInfo_ != null) hash ^= LoyaltyInfo.GetHashCode();
    if (identity_ != null) hash ^= Identity.GetHashCode();
    if (charityAmount_ != null) hash ^= CharityAmount.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    // Renders the message as JSON through the diagnostic formatter, meant for logs and debugging
    // rather than as a serialization format.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // Hands the stream to the buffer-based writer, which calls InternalWriteTo below.
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Each tag is (field number << 3) | 2 for a length-delimited value. For example, field 1 gives
    // 8 | 2 = 10, and field 4 gives 32 | 2 = 34. WriteMessage then writes the nested message's
    // length followed by its bytes.
    if (posIntegrationConfig_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(PosIntegrationConfig);
    }
    if (menu_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(Menu);
    }
    if (order_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(Order);
    }
    if (tip_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(Tip);
    }
    // Empty strings are skipped, which is why an empty SessionId does not round-trip as distinct
    // from unset.
    if (SessionId.Length != 0) {
      output.WriteRawTag(42);
      output.WriteString(SessionId);
    }
    // Writes every discount under tag 50 in list order; an empty list writes nothing.
    discounts_.WriteTo(ref output, _repeated_discounts_codec);
    if (orderId_ != null) {
      // The codec writes the tag, the wrapper's length and the wrapped string together; it is
      // reached only for a non-null OrderId.
      _single_orderId_codec.WriteTagAndValue(ref output, OrderId);
    }
    if (loyaltyInfo_ != null) {
      output.WriteRawTag(66);
      output.WriteMessage(LoyaltyInfo);
    }
    if (identity_ != null) {
      output.WriteRawTag(74);
      output.WriteMessage(Identity);
    }
    if (charityAmount_ != null) {
      // Reached only when an amount is set, including 0, so 0 is kept as present on the wire.
      _single_charityAmount_codec.WriteTagAndValue(ref output, CharityAmount);
    }
    // Unrecognized fields are written last, after all known fields.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    // Must count exactly the bytes InternalWriteTo emits, with the same null and empty checks. A
    // mismatch would make the length prefixes written by an enclosing message wrong.
    int size = 0;
    if (posIntegrationConfig_ != null) {
      // The 1 is the single-byte tag; every tag in this message is below 128 and so fits one
      // varint byte. ComputeMessageSize adds the nested length prefix and the body size.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(PosIntegrationConfig);
    }
    if (menu_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Menu);
    }
    if (order_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Order);
    }
    if (tip_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Tip);
    }
    if (SessionId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(SessionId);
    }
    // The codec adds one tag plus a length-prefixed entry per discount; an empty list adds 0.
    size += discounts_.CalculateSize(_repeated_discounts_codec);
    if (orderId_ != null) {
      // Includes the tag, the wrapper's length prefix and the wrapped string, so it differs from
      // the plain-string formula above.
      size += _single_orderId_codec.CalculateSizeWithTag(OrderId);
    }
    if (loyaltyInfo_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(LoyaltyInfo);
    }
    if (identity_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Identity);
    }
    if (charityAmount_ != null) {
      size += _single_charityAmount_codec.CalculateSizeWithTag(CharityAmount);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(ValidateOrderRequest other) {
    // Merging from null leaves this message unchanged.
    if (other == null) {
      return;
    }
    // A nested message present in the source is merged into the existing one field by field rather
    // than replacing it. An empty instance is created first when this side has none.
    if (other.posIntegrationConfig_ != null) {
      if (posIntegrationConfig_ == null) {
        PosIntegrationConfig = new global::Pos.Sdk.Protos.PosIntegrationConfig();
      }
      PosIntegrationConfig.MergeFrom(other.PosIntegrationConfig);
    }
    if (other.menu_ != null) {
      if (menu_ == null) {
        Menu = new global::Pos.Sdk.Protos.PosCatalog();
      }
      Menu.MergeFrom(other.Menu);
    }
    if (other.order_ != null) {
      if (order_ == null) {
        Order = new global::Pos.Sdk.Protos.PosOrder();
      }
      Order.MergeFrom(other.Order);
    }
    if (other.tip_ != null) {
      if (tip_ == null) {
        Tip = new global::Pos.Sdk.Protos.OrderTip();
      }
      Tip.MergeFrom(other.Tip);
    }
    // A non-empty incoming SessionId overwrites the current value, while an empty one cannot clear
    // it.
    if (other.SessionId.Length != 0) {
      SessionId = other.SessionId;
    }
    // Discounts are appended, not replaced. Merging a source with 2 discounts into a target with 3
    // leaves 5.
    discounts_.Add(other.discounts_);
    if (other.orderId_ != null) {
      // An incoming OrderId replaces the current one unless it is "" and this side already has a
      // value. For example, "A" merged with "" stays "A", while null merged with "" becomes "".
      if (orderId_ == null || other.OrderId != "") {
        OrderId = other.OrderId;
      }
    }
    if (other.loyaltyInfo_ != null) {
      if (loyaltyInfo_ == null) {
        LoyaltyInfo = new global::Pos.Sdk.Protos.PayForOrderLoyaltyInfo();
      }
      LoyaltyInfo.MergeFrom(other.LoyaltyInfo);
    }
    if (other.identity_ != null) {
      if (identity_ == null) {
        Identity = new global::Pos.Sdk.Protos.OrderIdentity();
      }
      Identity.MergeFrom(other.Identity);
    }
    if (other.charityAmount_ != null) {
      // Same rule as OrderId: an incoming 0 only fills an absent amount. For example, 5 merged
      // with 0 stays 5, and null merged with 0 becomes 0.
      if (charityAmount_ == null || other.CharityAmount != 0) {
        CharityAmount = other.CharityAmount;
      }
    }
    // Unknown fields from both sides are combined; the static helper copes with either set being
    // null.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // Reads from the stream through the buffer-based parser, which calls InternalMergeFrom below;
    // values are merged into this instance rather than replacing it wholesale.
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
    // loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // A tag with no case here, whether an unknown field number or a known number with an
          // unexpected wire type, is stored in the unknown-field set rather than rejected.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        // If the same nested field appears again in the stream, ReadMessage merges into the
        // existing instance, so later occurrences add to earlier ones instead of replacing them.
        case 10: {
          if (posIntegrationConfig_ == null) {
            PosIntegrationConfig = new global::Pos.Sdk.Protos.PosIntegrationConfig();
          }
          input.ReadMessage(PosIntegrationConfig);
          break;
        }
        case 18: {
          if (menu_ == null) {
            Menu = new global::Pos.Sdk.Protos.PosCatalog();
          }
          input.ReadMessage(Menu);
          break;
        }
        case 26: {
          if (order_ == null) {
            Order = new global::Pos.Sdk.Protos.PosOrder();
          }
          input.ReadMessage(Order);
          break;
        }
        case 34: {
          if (tip_ == null) {
            Tip = new global::Pos.Sdk.Protos.OrderTip();
          }
          input.ReadMessage(Tip);
          break;
        }
        case 42: {
          // For a plain string the last occurrence in the stream wins, even an empty one.
          SessionId = input.ReadString();
          break;
        }
        case 50: {
          // Each occurrence of tag 50 appends one more discount.
          discounts_.AddEntriesFrom(ref input, _repeated_discounts_codec);
          break;
        }
        case 58: {
          string value = _single_orderId_codec.Read(ref input);
          // A repeated occurrence carrying "" cannot erase an OrderId already read; the first
          // value read is always kept, even when it is "".
          if (orderId_ == null || value != "") {
            OrderId = value;
          }
          break;
        }
        case 66: {
          if (loyaltyInfo_ == null) {
            LoyaltyInfo = new global::Pos.Sdk.Protos.PayForOrderLoyaltyInfo();
          }
          input.ReadMessage(LoyaltyInfo);
          break;
        }
        case 74: {
          if (identity_ == null) {
            Identity = new global::Pos.Sdk.Protos.OrderIdentity();
          }
          input.ReadMessage(Identity);
          break;
        }
        case 82: {
          int? value = _single_charityAmount_codec.Read(ref input);
          // As with OrderId, a later 0 keeps an amount already read, while a first 0 is stored as
          // present.
          if (charityAmount_ == null || value != 0) {
            CharityAmount = value;
          }
          break;
        }
      }
    }
  }
}

/// <summary>
/// Reply message with four fields: an OrderId string that is never null, a nested totals message,
/// and two lists holding line items and validated cart items. It follows the same write, size,
/// parse and merge pattern as the request, without wrapper fields.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
public sealed class ValidateOrderReply : pb::IMessage<ValidateOrderReply>
    , pb::IBufferMessage
{
  private static readonly pb::MessageParser<ValidateOrderReply> _parser = new pb::MessageParser<ValidateOrderReply>(() => new ValidateOrderReply());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<ValidateOrderReply> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 5 is this message's position in the reflection class's message list and has to stay in
    // step with it.
    get { return global::Pos.Sdk.Protos.PosOrderIntegrationServiceReflection.Descriptor.MessageTypes[5]; }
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
  public ValidateOrderReply() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ValidateOrderReply(ValidateOrderReply other) : this() {
    // OrderId is an immutable string and is assigned directly; totals and both lists are
    // deep-cloned so the copy shares no mutable state with the source.
    orderId_ = other.orderId_;
    totals_ = other.totals_ != null ? other.totals_.Clone() : null;
    lineItems_ = other.lineItems_.Clone();
    cartItems_ = other.cartItems_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ValidateOrderReply Clone() {
    return new ValidateOrderReply(this);
  }

  /// <summary>Field number for the "order_id" field.</summary>
  public const int OrderIdFieldNumber = 1;
  /// <summary>
  /// Plain string defaulting to ""; unlike the request's OrderId, there is no null state here.
  /// </summary>
  private string orderId_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string OrderId {
    get { return orderId_; }
    set {
      // Null is rejected with an ArgumentNullException; "" is the unset value.
      orderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "totals" field.</summary>
  public const int TotalsFieldNumber = 2;
  private global::Pos.Sdk.Protos.OrderTotalValues totals_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Pos.Sdk.Protos.OrderTotalValues Totals {
    get { return totals_; }
    set {
      totals_ = value;
    }
  }

  /// <summary>Field number for the "lineItems" field.</summary>
  public const int LineItemsFieldNumber = 3;
  /// <summary>
  /// Tag 26 = (3 &lt;&lt; 3) | 2; each line item goes out as its own length-delimited entry.
  /// </summary>
  private static readonly pb::FieldCodec<global::Pos.Sdk.Protos.OrderItemsLineItem> _repeated_lineItems_codec
      = pb::FieldCodec.ForMessage(26, global::Pos.Sdk.Protos.OrderItemsLineItem.Parser);
  private readonly pbc::RepeatedField<global::Pos.Sdk.Protos.OrderItemsLineItem> lineItems_ = new pbc::RepeatedField<global::Pos.Sdk.Protos.OrderItemsLineItem>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::Pos.Sdk.Protos.OrderItemsLineItem> LineItems {
    get { return lineItems_; }
  }

  /// <summary>Field number for the "cartItems" field.</summary>
  public const int CartItemsFieldNumber = 4;
  /// <summary>
  /// Tag 34 = (4 &lt;&lt; 3) | 2 for each cart item entry.
  /// </summary>
  private static readonly pb::FieldCodec<global::Pos.Sdk.Protos.ValidatedCartItem> _repeated_cartItems_codec
      = pb::FieldCodec.ForMessage(34, global::Pos.Sdk.Protos.ValidatedCartItem.Parser);
  private readonly pbc::RepeatedField<global::Pos.Sdk.Protos.ValidatedCartItem> cartItems_ = new pbc::RepeatedField<global::Pos.Sdk.Protos.ValidatedCartItem>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::Pos.Sdk.Protos.ValidatedCartItem> CartItems {
    get { return cartItems_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as ValidateOrderReply);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(ValidateOrderReply other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Ordinal string comparison; both the totals and the lists below are compared deeply and in
    // order.
    if (OrderId != other.OrderId) return false;
    if (!object.Equals(Totals, other.Totals)) return false;
    if(!lineItems_.Equals(other.lineItems_)) return false;
    if(!cartItems_.Equals(other.cartItems_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // An empty OrderId contributes nothing, while both lists always contribute their hashes.
    if (OrderId.Length != 0) hash ^= OrderId.GetHashCode();
    if (totals_ != null) hash ^= Totals.GetHashCode();
    hash ^= lineItems_.GetHashCode();
    hash ^= cartItems_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Fields are written in field-number order: OrderId only when non-empty, then Totals when
    // present, then both lists and any unknown fields.
    if (OrderId.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(OrderId);
    }
    if (totals_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(Totals);
    }
    // Writes each line item and then each cart item under its own tag; empty lists add no bytes.
    lineItems_.WriteTo(ref output, _repeated_lineItems_codec);
    cartItems_.WriteTo(ref output, _repeated_cartItems_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (OrderId.Length != 0) {
      // The 1 is the one-byte tag 10; ComputeStringSize adds the UTF-8 length prefix and the
      // bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(OrderId);
    }
    if (totals_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Totals);
    }
    size += lineItems_.CalculateSize(_repeated_lineItems_codec);
    size += cartItems_.CalculateSize(_repeated_cartItems_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(ValidateOrderReply other) {
    if (other == null) {
      return;
    }
    // Only a non-empty incoming OrderId overwrites the current value.
    if (other.OrderId.Length != 0) {
      OrderId = other.OrderId;
    }
    if (other.totals_ != null) {
      if (totals_ == null) {
        Totals = new global::Pos.Sdk.Protos.OrderTotalValues();
      }
      Totals.MergeFrom(other.Totals);
    }
    // Both lists are appended to, so merging the same reply twice duplicates its items.
    lineItems_.Add(other.lineItems_);
    cartItems_.Add(other.cartItems_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // Reading stops when ReadTag returns 0 at the end of the input or limit; unmatched tags go to
    // the unknown-field set.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // Each occurrence overwrites the previous value, so the last OrderId in the stream wins.
          OrderId = input.ReadString();
          break;
        }
        case 18: {
          if (totals_ == null) {
            Totals = new global::Pos.Sdk.Protos.OrderTotalValues();
          }
          input.ReadMessage(Totals);
          break;
        }
        case 26: {
          // Every occurrence of tag 26 appends another line item, and every tag 34 below appends
          // another cart item.
          lineItems_.AddEntriesFrom(ref input, _repeated_lineItems_codec);
          break;
        }
        case 34: {
          cartItems_.AddEntriesFrom(ref input, _repeated_cartItems_codec);
          break;
        }
      }
    }
  }
}

#endregion

}

#endregion Designer generated code
