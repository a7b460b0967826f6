/*
 * Defines two protobuf messages for a gift card activation exchange. The request carries a card
 * number plus repeated order items and payments. The response carries a transaction id and
 * optional card details. The public WriteTo and MergeFrom(CodedInputStream) hand off to the
 * buffer-based IBufferMessage methods: writing emits non-default fields in field-number order, and
 * parsing routes known tags to fields and keeps all others in an unknown-field set so they survive
 * a re-write. CalculateSize must count exactly the bytes InternalWriteTo emits, so both methods
 * use the same default-skipping conditions.
 */
using System;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

namespace IntegrationProxy.Proto.Kiosk
{
    /// <summary>
    /// Request to activate a gift card for the given order items and payments.
    /// </summary>
    public sealed class ActivateCardRequest : IMessage<ActivateCardRequest>, IEquatable<ActivateCardRequest>, IDeepCloneable<ActivateCardRequest>, IBufferMessage
    {
        public const int CardNumberFieldNumber = 1;
        public const int ItemsFieldNumber = 2;
        public const int PaymentsFieldNumber = 3;

        private static readonly MessageParser<ActivateCardRequest> _parser =
            new MessageParser<ActivateCardRequest>(() => new ActivateCardRequest());

        /// <summary>
        /// Codec tag 18 is field 2 with wire type 2 (length-delimited), that is (2 &lt;&lt; 3) | 2;
        /// it must match ItemsFieldNumber or items would be written under a different field.
        /// </summary>
        private static readonly FieldCodec<OrderItem> _repeatedItemsCodec =
            FieldCodec.ForMessage(18u, OrderItem.Parser);

        /// <summary>
        /// Tag 26 is (3 &lt;&lt; 3) | 2: field 3, length-delimited, matching PaymentsFieldNumber.
        /// </summary>
        private static readonly FieldCodec<OrderPayment> _repeatedPaymentsCodec =
            FieldCodec.ForMessage(26u, OrderPayment.Parser);

        /// <summary>
        /// Holds fields whose tags this class does not recognize; it stays null until one is read
        /// or merged, which is why the size, hash, equality and write code allow for null.
        /// </summary>
        private UnknownFieldSet _unknownFields;
        /// <summary>
        /// Defaults to empty rather than null, and empty means unset: an empty card number is
        /// neither written, sized nor hashed.
        /// </summary>
        private string cardNumber_ = "";
        private readonly RepeatedField<OrderItem> items_ = new RepeatedField<OrderItem>();
        private readonly RepeatedField<OrderPayment> payments_ = new RepeatedField<OrderPayment>();

        public ActivateCardRequest()
        {
        }

        /// <summary>
        /// Copy constructor used by Clone; the repeated fields' Clone deep-copies their message
        /// elements, so editing the copy's items leaves the original untouched.
        /// </summary>
        public ActivateCardRequest(ActivateCardRequest other) : this()
        {
            cardNumber_ = other.cardNumber_;
            items_ = other.items_.Clone();
            payments_ = other.payments_.Clone();
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        public static MessageParser<ActivateCardRequest> Parser => _parser;

        /// <summary>
        /// Index into the message types of the generated file descriptor, so it must follow the
        /// declaration order of that proto file.
        /// </summary>
        public static MessageDescriptor Descriptor => ProxyOrderServiceReflection.Descriptor.MessageTypes[41];

        MessageDescriptor IMessage.Descriptor => Descriptor;

        public string CardNumber
        {
            get => cardNumber_;
            // Null throws ArgumentNullException; assign an empty string to clear the field
            // instead.
            set => cardNumber_ = ProtoPreconditions.CheckNotNull(value, "value");
        }

        /// <summary>
        /// There is no setter: callers add to or clear the existing list, so the field object the
        /// serializer reads is always the same one.
        /// </summary>
        public RepeatedField<OrderItem> Items => items_;

        public RepeatedField<OrderPayment> Payments => payments_;

        public ActivateCardRequest Clone()
        {
            return new ActivateCardRequest(this);
        }

        public override bool Equals(object other)
        {
            return Equals(other as ActivateCardRequest);
        }

        public bool Equals(ActivateCardRequest other)
        {
            if (other is null)
                return false;
            if (ReferenceEquals(other, this))
                return true;

            // RepeatedField equality compares element by element in order, so the same items in a
            // different order make two requests unequal.
            return CardNumber == other.CardNumber
                && items_.Equals(other.items_)
                && payments_.Equals(other.payments_)
                && Equals(_unknownFields, other._unknownFields);
        }

        public override int GetHashCode()
        {
            int hash = 1;
            // Skipping an empty string keeps the hash consistent with equality, since two default
            // messages must hash alike.
            if (CardNumber.Length != 0)
                hash ^= CardNumber.GetHashCode();
            hash ^= items_.GetHashCode();
            hash ^= payments_.GetHashCode();
            if (_unknownFields != null)
                hash ^= _unknownFields.GetHashCode();
            return hash;
        }

        public override string ToString()
        {
            return JsonFormatter.ToDiagnosticString(this);
        }

        public void WriteTo(CodedOutputStream output)
        {
            output.WriteRawMessage(this);
        }

        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            // Tag 10 is field 1, length-delimited: (1 << 3) | 2.
            if (CardNumber.Length != 0)
            {
                output.WriteRawTag(10);
                output.WriteString(CardNumber);
            }

            items_.WriteTo(ref output, _repeatedItemsCodec);
            payments_.WriteTo(ref output, _repeatedPaymentsCodec);

            _unknownFields?.WriteTo(ref output);
        }

        public int CalculateSize()
        {
            int size = 0;
            // The 1 is the single tag byte, because every field number here is below 16 and its
            // tag fits one varint byte; ComputeStringSize adds the length prefix and UTF-8 bytes,
            // so "1234" gives 1 + 1 + 4 = 6.
            if (CardNumber.Length != 0)
                size += 1 + CodedOutputStream.ComputeStringSize(CardNumber);
            size += items_.CalculateSize(_repeatedItemsCodec);
            size += payments_.CalculateSize(_repeatedPaymentsCodec);
            if (_unknownFields != null)
                size += _unknownFields.CalculateSize();
            return size;
        }

        public void MergeFrom(ActivateCardRequest other)
        {
            if (other == null)
                return;

            // A non-empty scalar overwrites, while an empty one counts as unset and keeps this
            // value; repeated fields are appended, so merging the same request twice duplicates
            // its entries.
            if (other.CardNumber.Length != 0)
                CardNumber = other.CardNumber;
            items_.Add(other.items_);
            payments_.Add(other.payments_);
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        public void MergeFrom(CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            // ReadTag returns 0 at the end of the message's bytes, which ends the loop.
            while ((tag = input.ReadTag()) != 0u)
            {
                switch (tag)
                {
                    case 10:
                        // If field 1 appears more than once, each occurrence overwrites the
                        // previous one, so the last value wins.
                        CardNumber = input.ReadString();
                        break;
                    case 18:
                        items_.AddEntriesFrom(ref input, _repeatedItemsCodec);
                        break;
                    case 26:
                        payments_.AddEntriesFrom(ref input, _repeatedPaymentsCodec);
                        break;
                    default:
                        // Any other tag is kept here rather than dropped, including a known field
                        // number that arrives with a different wire type, since the tag includes
                        // the wire type.
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Result of a gift card activation: the transaction id and, when available, the card details.
    /// </summary>
    public sealed class ActivateCardResponse : IMessage<ActivateCardResponse>, IEquatable<ActivateCardResponse>, IDeepCloneable<ActivateCardResponse>, IBufferMessage
    {
        public const int TransctionIdFieldNumber = 1;
        public const int CardDetailsFieldNumber = 2;

        private static readonly MessageParser<ActivateCardResponse> _parser =
            new MessageParser<ActivateCardResponse>(() => new ActivateCardResponse());

        private UnknownFieldSet _unknownFields;
        private string transctionId_ = "";
        /// <summary>
        /// Null means no card details were sent; the field is written, sized and hashed only when
        /// it is non-null.
        /// </summary>
        private GetCardDetailsReply cardDetails_;

        public ActivateCardResponse()
        {
        }

        public ActivateCardResponse(ActivateCardResponse other) : this()
        {
            transctionId_ = other.transctionId_;
            // Clone deep-copies the nested reply, and the null-conditional keeps an absent reply
            // absent.
            cardDetails_ = other.cardDetails_?.Clone();
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        public static MessageParser<ActivateCardResponse> Parser => _parser;

        public static MessageDescriptor Descriptor => ProxyOrderServiceReflection.Descriptor.MessageTypes[42];

        MessageDescriptor IMessage.Descriptor => Descriptor;

        public string TransctionId
        {
            get => transctionId_;
            set => transctionId_ = ProtoPreconditions.CheckNotNull(value, "value");
        }

        public GetCardDetailsReply CardDetails
        {
            get => cardDetails_;
            // Unlike the string setter, this one accepts null, which clears the field.
            set => cardDetails_ = value;
        }

        public ActivateCardResponse Clone()
        {
            return new ActivateCardResponse(this);
        }

        public override bool Equals(object other)
        {
            return Equals(other as ActivateCardResponse);
        }

        public bool Equals(ActivateCardResponse other)
        {
            if (other is null)
                return false;
            if (ReferenceEquals(other, this))
                return true;

            return TransctionId == other.TransctionId
                && Equals(CardDetails, other.CardDetails)
                && Equals(_unknownFields, other._unknownFields);
        }

        public override int GetHashCode()
        {
            int hash = 1;
            if (TransctionId.Length != 0)
                hash ^= TransctionId.GetHashCode();
            if (cardDetails_ != null)
                hash ^= CardDetails.GetHashCode();
            if (_unknownFields != null)
                hash ^= _unknownFields.GetHashCode();
            return hash;
        }

        public override string ToString()
        {
            return JsonFormatter.ToDiagnosticString(this);
        }

        public void WriteTo(CodedOutputStream output)
        {
            output.WriteRawMessage(this);
        }

        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            if (TransctionId.Length != 0)
            {
                output.WriteRawTag(10);
                output.WriteString(TransctionId);
            }

            if (cardDetails_ != null)
            {
                output.WriteRawTag(18);
                output.WriteMessage(CardDetails);
            }

            _unknownFields?.WriteTo(ref output);
        }

        public int CalculateSize()
        {
            int size = 0;
            if (TransctionId.Length != 0)
                size += 1 + CodedOutputStream.ComputeStringSize(TransctionId);
            if (cardDetails_ != null)
                size += 1 + CodedOutputStream.ComputeMessageSize(CardDetails);
            if (_unknownFields != null)
                size += _unknownFields.CalculateSize();
            return size;
        }

        public void MergeFrom(ActivateCardResponse other)
        {
            if (other == null)
                return;

            if (other.TransctionId.Length != 0)
                TransctionId = other.TransctionId;

            // Nested details are merged field by field into the existing instance instead of
            // replacing it; one is created first if this message has none.
            if (other.cardDetails_ != null)
            {
                if (cardDetails_ == null)
                    CardDetails = new GetCardDetailsReply();
                CardDetails.MergeFrom(other.CardDetails);
            }

            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        public void MergeFrom(CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0u)
            {
                switch (tag)
                {
                    case 10:
                        TransctionId = input.ReadString();
                        break;
                    case 18:
                        // If field 2 appears more than once, each later occurrence merges into the
                        // same reply instead of replacing it, which is protobuf's rule for
                        // singular message fields.
                        if (cardDetails_ == null)
                            CardDetails = new GetCardDetailsReply();
                        input.ReadMessage(CardDetails);
                        break;
                    default:
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                }
            }
        }
    }
}
