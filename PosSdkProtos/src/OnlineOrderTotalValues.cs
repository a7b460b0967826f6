/*
 * A protobuf message holding eight 32-bit integer amounts and two repeated lists of tax and fee
 * line-item messages, with its wire encoding, decoding, equality, hashing and merge logic. Parsing
 * enters through Parser or MergeFrom(CodedInputStream) and reaches InternalMergeFrom, while
 * writing goes from WriteTo to InternalWriteTo. CalculateSize has to stay in step with
 * InternalWriteTo, because both skip the same zero scalars and visit fields in the same order. A
 * zero scalar counts as unset everywhere. The two lists are always passed through writing,
 * hashing, comparison and merging, and each list element is encoded by its own static codec.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pos.Sdk.Protos {
#region Messages
public sealed class OnlineOrderTotalValues : pb::IMessage<OnlineOrderTotalValues>
    , pb::IBufferMessage
{
  private static readonly pb::MessageParser<OnlineOrderTotalValues> _parser = new pb::MessageParser<OnlineOrderTotalValues>(() => new OnlineOrderTotalValues());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<OnlineOrderTotalValues> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Pos.Sdk.Protos.PosOnlineOrderIntegrationServiceReflection.Descriptor.MessageTypes[11]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public OnlineOrderTotalValues() {
  }

  /// <summary>
  /// Copy constructor behind Clone. The integers are copied directly, the two lists go through
  /// RepeatedField.Clone so the copy gets its own list objects, and the unknown fields are cloned
  /// as well.
  /// </summary>
  public OnlineOrderTotalValues(OnlineOrderTotalValues other) : this() {
    subtotal_ = other.subtotal_;
    tax_ = other.tax_;
    total_ = other.total_;
    tip_ = other.tip_;
    serviceCharge_ = other.serviceCharge_;
    taxes_ = other.taxes_.Clone();
    fees_ = other.fees_.Clone();
    discounts_ = other.discounts_;
    charityAmount_ = other.charityAmount_;
    totalDueAmount_ = other.totalDueAmount_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public OnlineOrderTotalValues Clone() {
    return new OnlineOrderTotalValues(this);
  }

  /// <summary>Field number for the "subtotal" field.</summary>
  public const int SubtotalFieldNumber = 1;
  /// <summary>
  /// Zero is the unset state: it is not written, counted, hashed or copied by MergeFrom. A real
  /// zero amount and an absent one therefore look the same after a round trip.
  /// </summary>
  private int subtotal_;
  public int Subtotal {
    get { return subtotal_; }
    set {
      subtotal_ = value;
    }
  }

  /// <summary>Field number for the "tax" field.</summary>
  public const int TaxFieldNumber = 2;
  private int tax_;
  public int Tax {
    get { return tax_; }
    set {
      tax_ = value;
    }
  }

  /// <summary>Field number for the "total" field.</summary>
  public const int TotalFieldNumber = 3;
  private int total_;
  public int Total {
    get { return total_; }
    set {
      total_ = value;
    }
  }

  /// <summary>Field number for the "tip" field.</summary>
  public const int TipFieldNumber = 4;
  private int tip_;
  public int Tip {
    get { return tip_; }
    set {
      tip_ = value;
    }
  }

  /// <summary>Field number for the "service_charge" field.</summary>
  public const int ServiceChargeFieldNumber = 5;
  private int serviceCharge_;
  public int ServiceCharge {
    get { return serviceCharge_; }
    set {
      serviceCharge_ = value;
    }
  }

  /// <summary>Field number for the "taxes" field.</summary>
  public const int TaxesFieldNumber = 6;
  /// <summary>
  /// Codec built with tag 50, which is field 6 as a length-delimited record. Each element is
  /// written as its own tagged, length-prefixed message and read back with
  /// OnlineOrderTaxLineItem.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::Pos.Sdk.Protos.OnlineOrderTaxLineItem> _repeated_taxes_codec
      = pb::FieldCodec.ForMessage(50, global::Pos.Sdk.Protos.OnlineOrderTaxLineItem.Parser);
  /// <summary>
  /// The list is readonly and created once, so Taxes has no setter; callers add to or clear it in
  /// place.
  /// </summary>
  private readonly pbc::RepeatedField<global::Pos.Sdk.Protos.OnlineOrderTaxLineItem> taxes_ = new pbc::RepeatedField<global::Pos.Sdk.Protos.OnlineOrderTaxLineItem>();
  public pbc::RepeatedField<global::Pos.Sdk.Protos.OnlineOrderTaxLineItem> Taxes {
    get { return taxes_; }
  }

  /// <summary>Field number for the "fees" field.</summary>
  public const int FeesFieldNumber = 7;
  /// <summary>
  /// Tag 58 is field 7 with wire type 2, following the same scheme as the taxes codec.
  /// </summary>
  private static readonly pb::FieldCodec<global::Pos.Sdk.Protos.OnlineOrderFeeLineItem> _repeated_fees_codec
      = pb::FieldCodec.ForMessage(58, global::Pos.Sdk.Protos.OnlineOrderFeeLineItem.Parser);
  private readonly pbc::RepeatedField<global::Pos.Sdk.Protos.OnlineOrderFeeLineItem> fees_ = new pbc::RepeatedField<global::Pos.Sdk.Protos.OnlineOrderFeeLineItem>();
  public pbc::RepeatedField<global::Pos.Sdk.Protos.OnlineOrderFeeLineItem> Fees {
    get { return fees_; }
  }

  /// <summary>Field number for the "discounts" field.</summary>
  public const int DiscountsFieldNumber = 8;
  private int discounts_;
  public int Discounts {
    get { return discounts_; }
    set {
      discounts_ = value;
    }
  }

  /// <summary>Field number for the "charity_amount" field.</summary>
  public const int CharityAmountFieldNumber = 9;
  private int charityAmount_;
  public int CharityAmount {
    get { return charityAmount_; }
    set {
      charityAmount_ = value;
    }
  }

  /// <summary>Field number for the "total_due_amount" field.</summary>
  public const int TotalDueAmountFieldNumber = 10;
  private int totalDueAmount_;
  public int TotalDueAmount {
    get { return totalDueAmount_; }
    set {
      totalDueAmount_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as OnlineOrderTotalValues);
  }

  public bool Equals(OnlineOrderTotalValues other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Subtotal != other.Subtotal) return false;
    if (Tax != other.Tax) return false;
    if (Total != other.Total) return false;
    if (Tip != other.Tip) return false;
    if (ServiceCharge != other.ServiceCharge) return false;
    // List equality checks the counts and then each element in order, so the same items in a
    // different order are unequal.
    if(!taxes_.Equals(other.taxes_)) return false;
    if(!fees_.Equals(other.fees_)) return false;
    if (Discounts != other.Discounts) return false;
    if (CharityAmount != other.CharityAmount) return false;
    if (TotalDueAmount != other.TotalDueAmount) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (Subtotal != 0) hash ^= Subtotal.GetHashCode();
    if (Tax != 0) hash ^= Tax.GetHashCode();
    if (Total != 0) hash ^= Total.GetHashCode();
    if (Tip != 0) hash ^= Tip.GetHashCode();
    if (ServiceCharge != 0) hash ^= ServiceCharge.GetHashCode();
    // Unlike the scalars, the lists are hashed even when empty; equal lists still give equal
    // hashes, which keeps the hash consistent with Equals.
    hash ^= taxes_.GetHashCode();
    hash ^= fees_.GetHashCode();
    if (Discounts != 0) hash ^= Discounts.GetHashCode();
    if (CharityAmount != 0) hash ^= CharityAmount.GetHashCode();
    if (TotalDueAmount != 0) hash ^= TotalDueAmount.GetHashCode();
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
    if (Subtotal != 0) {
      // Tags 8 through 40 and 64 through 80 are the field number times eight with wire type 0
      // (varint). For example, Tax is field 2, giving 2 * 8 = 16.
      output.WriteRawTag(8);
      output.WriteInt32(Subtotal);
    }
    if (Tax != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(Tax);
    }
    if (Total != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(Total);
    }
    if (Tip != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(Tip);
    }
    if (ServiceCharge != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(ServiceCharge);
    }
    // Writes one tag-50 record per element and nothing at all for an empty list; placing it
    // between fields 5 and 8 keeps the output in field-number order.
    taxes_.WriteTo(ref output, _repeated_taxes_codec);
    fees_.WriteTo(ref output, _repeated_fees_codec);
    if (Discounts != 0) {
      output.WriteRawTag(64);
      output.WriteInt32(Discounts);
    }
    if (CharityAmount != 0) {
      output.WriteRawTag(72);
      output.WriteInt32(CharityAmount);
    }
    if (TotalDueAmount != 0) {
      output.WriteRawTag(80);
      output.WriteInt32(TotalDueAmount);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (Subtotal != 0) {
      // One tag byte plus the varint length. Subtotal 150 takes 1 + 2 = 3 bytes, while a negative
      // int32 is sign-extended to 10 varint bytes, giving 11.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Subtotal);
    }
    if (Tax != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Tax);
    }
    if (Total != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Total);
    }
    if (Tip != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Tip);
    }
    if (ServiceCharge != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ServiceCharge);
    }
    // Adds the tag byte, the length prefix and the message size for each element; an empty list
    // adds 0.
    size += taxes_.CalculateSize(_repeated_taxes_codec);
    size += fees_.CalculateSize(_repeated_fees_codec);
    if (Discounts != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Discounts);
    }
    if (CharityAmount != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CharityAmount);
    }
    if (TotalDueAmount != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(TotalDueAmount);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(OnlineOrderTotalValues other) {
    if (other == null) {
      return;
    }
    // A zero in other never overwrites, so a merge cannot reset an amount to zero.
    if (other.Subtotal != 0) {
      Subtotal = other.Subtotal;
    }
    if (other.Tax != 0) {
      Tax = other.Tax;
    }
    if (other.Total != 0) {
      Total = other.Total;
    }
    if (other.Tip != 0) {
      Tip = other.Tip;
    }
    if (other.ServiceCharge != 0) {
      ServiceCharge = other.ServiceCharge;
    }
    // The lists are appended to rather than replaced, so merging two taxes into a message that
    // already has one leaves three.
    taxes_.Add(other.taxes_);
    fees_.Add(other.fees_);
    if (other.Discounts != 0) {
      Discounts = other.Discounts;
    }
    if (other.CharityAmount != 0) {
      CharityAmount = other.CharityAmount;
    }
    if (other.TotalDueAmount != 0) {
      TotalDueAmount = other.TotalDueAmount;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // Reads until ReadTag returns 0 at the end of the input; if a scalar field appears twice, the
    // last value wins.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any other tag, including a known field number arriving with a different wire type, is
          // stored as an unknown field and written back on the next serialization.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          Subtotal = input.ReadInt32();
          break;
        }
        case 16: {
          Tax = input.ReadInt32();
          break;
        }
        case 24: {
          Total = input.ReadInt32();
          break;
        }
        case 32: {
          Tip = input.ReadInt32();
          break;
        }
        case 40: {
          ServiceCharge = input.ReadInt32();
          break;
        }
        case 50: {
          // Each tag-50 occurrence parses one length-prefixed tax item and appends it, so list
          // items may arrive interleaved with other fields.
          taxes_.AddEntriesFrom(ref input, _repeated_taxes_codec);
          break;
        }
        case 58: {
          fees_.AddEntriesFrom(ref input, _repeated_fees_codec);
          break;
        }
        case 64: {
          Discounts = input.ReadInt32();
          break;
        }
        case 72: {
          CharityAmount = input.ReadInt32();
          break;
        }
        case 80: {
          TotalDueAmount = input.ReadInt32();
          break;
        }
      }
    }
  }
}
#endregion
}
