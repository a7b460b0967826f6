/*
 * Defines three protobuf message classes: a time slot with start and end minutes plus optional
 * start and end day messages, an availability message holding a list of such slots, and a custom
 * field with id, label, criteria, required flag and validation pattern. Each class writes itself
 * through InternalWriteTo and CalculateSize and reads through InternalMergeFrom. Wire data with
 * tags it does not recognize is kept in an UnknownFieldSet and written back out. Fields at their
 * default value (zero, empty string, false, null) are not written, hashed or merged.
 * OrderTypeAvailability reads and writes its slots through a codec built from the slot class's
 * Parser.
 */
using System;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Reflection;

namespace Pos.Sdk.Protos {
    /// <summary>
    ///     Simple way to define options for ordering times
    ///     for order types that use a more complex availability model.
    /// </summary>
    public sealed class
        OrderTypeAvailabilitySlot : IMessage<OrderTypeAvailabilitySlot>, IMessage,
        IEquatable<OrderTypeAvailabilitySlot>, IDeepCloneable<OrderTypeAvailabilitySlot>, IBufferMessage {
        /// <summary>
        /// Shared parser whose factory makes an empty slot; parsing then fills that instance
        /// through InternalMergeFrom.
        /// </summary>
        private static readonly MessageParser<OrderTypeAvailabilitySlot>
            _parser = new(() => new OrderTypeAvailabilitySlot());

        /// <summary>
        /// Holds wire fields whose tags this class does not handle; it stays null until one is
        /// read, so every method null-checks it first.
        /// </summary>
        private Google.Protobuf.UnknownFieldSet
            _unknownFields;

        /// <summary>Field number for the "start_minutes" field.</summary>
        public const int
            StartMinutesFieldNumber = 1;

        /// <summary>Field number for the "end_minutes" field.</summary>
        public const int
            EndMinutesFieldNumber = 2;

        /// <summary>Field number for the "start_day_of_week" field.</summary>
        public const int
            StartDayOfWeekFieldNumber = 3;

        /// <summary>Field number for the "end_day_of_week" field.</summary>
        public const int
            EndDayOfWeekFieldNumber = 4;

        /// <summary>A descriptor for this message type.</summary>
        public static MessageDescriptor Descriptor => PosReflection.Descriptor.MessageTypes[6];

        /// <summary>generated parser</summary>
        public static MessageParser<OrderTypeAvailabilitySlot> Parser => _parser;

        /// <summary>
        /// Zero acts as absent: it is not written, not hashed and does not overwrite on merge.
        /// </summary>
        private int
            startMinutes_;

        private int
            endMinutes_;

        /// <summary>
        /// Null means absent. This differs from an empty instance, which is still written as tag 26
        /// with a zero-length body.
        /// </summary>
        private OrderTypeOptionalDayOfWeek
            startDayOfWeek_;

        private OrderTypeOptionalDayOfWeek
            endDayOfWeek_;

        /// <summary>
        ///     constant property of start
        /// </summary>
        public int StartMinutes {
            get => startMinutes_;
            // No range check, so any int is accepted; a negative value costs ten bytes on the wire
            // as a varint.
            set => startMinutes_ = value;
        }

        /// <summary>
        ///     constant property of end
        /// </summary>
        public int EndMinutes {
            get => endMinutes_;
            set => endMinutes_ = value;
        }

        /// <summary>
        ///     optional start day of week
        /// </summary>
        public OrderTypeOptionalDayOfWeek StartDayOfWeek {
            get => startDayOfWeek_;
            // Null is accepted and clears the field, unlike the string setters in PosCustomField.
            set => startDayOfWeek_ = value;
        }

        /// <summary>
        ///     optional end day of week
        /// </summary>
        public OrderTypeOptionalDayOfWeek EndDayOfWeek {
            get => endDayOfWeek_;
            set => endDayOfWeek_ = value;
        }

        /// <summary>
        /// Routes the non-generic IMessage.Descriptor to the static descriptor so reflection-based
        /// code such as JsonFormatter can walk the fields.
        /// </summary>
        MessageDescriptor IMessage.Descriptor => Descriptor;

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public OrderTypeAvailabilitySlot() {
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public OrderTypeAvailabilitySlot(OrderTypeAvailabilitySlot other) : this() {
            // The ints copy by value. The day messages are cloned, so changing the copy's nested
            // day does not change the original. Unknown fields are cloned too.
            startMinutes_ = other.startMinutes_;
            endMinutes_ = other.endMinutes_;
            startDayOfWeek_ = other.startDayOfWeek_ != null ? other.startDayOfWeek_.Clone() : null;
            endDayOfWeek_ = other.endDayOfWeek_ != null ? other.endDayOfWeek_.Clone() : null;
            _unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public OrderTypeAvailabilitySlot Clone() {
            // Deep copy built by the copy constructor.
            return new(this);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
            // The as-cast turns any other type into null, which the typed overload answers with
            // false.
            return Equals(other as OrderTypeAvailabilitySlot);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(OrderTypeAvailabilitySlot other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }

            if (ReferenceEquals(other, this)) {
                return true;
            }

            if (StartMinutes != other.StartMinutes) {
                return false;
            }

            if (EndMinutes != other.EndMinutes) {
                return false;
            }

            // Static object.Equals handles null: both absent counts as equal, and one absent does
            // not.
            if (!Equals(StartDayOfWeek, other.StartDayOfWeek)) {
                return false;
            }

            if (!Equals(EndDayOfWeek, other.EndDayOfWeek)) {
                return false;
            }

            // Unknown fields count, so two slots with the same known values differ if only one
            // carries extra wire data.
            return Equals(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
            // Starts at 1 and XORs in only non-default fields. Values that Equals treats as equal
            // therefore hash the same, since defaults add nothing on either side.
            var hash = 1;
            if (StartMinutes != 0) {
                hash ^= StartMinutes.GetHashCode();
            }

            if (EndMinutes != 0) {
                hash ^= EndMinutes.GetHashCode();
            }

            if (startDayOfWeek_ != null) {
                hash ^= StartDayOfWeek.GetHashCode();
            }

            if (endDayOfWeek_ != null) {
                hash ^= EndDayOfWeek.GetHashCode();
            }

            if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
            }

            return hash;
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString() {
            // JSON text meant for logs and debugging, not the binary wire form.
            return JsonFormatter.ToDiagnosticString(this);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(CodedOutputStream output) {
            // WriteRawMessage calls back into InternalWriteTo below.
            output.WriteRawMessage(this);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void IBufferMessage.InternalWriteTo(ref WriteContext output) {
            // Tag 8 is (1 << 3) | 0: field 1, varint. A slot starting at minute 0 writes nothing
            // here and still reads back as 0.
            if (StartMinutes != 0) {
                output.WriteRawTag(8);
                output.WriteInt32(StartMinutes);
            }

            if (EndMinutes != 0) {
                // Tag 16 is (2 << 3) | 0: field 2, varint.
                output.WriteRawTag(16);
                output.WriteInt32(EndMinutes);
            }

            if (startDayOfWeek_ != null) {
                // Tag 26 is (3 << 3) | 2: field 3, length-delimited. WriteMessage writes the body
                // length and then the body.
                output.WriteRawTag(26);
                output.WriteMessage(StartDayOfWeek);
            }

            if (endDayOfWeek_ != null) {
                // Tag 34 is (4 << 3) | 2: field 4, length-delimited.
                output.WriteRawTag(34);
                output.WriteMessage(EndDayOfWeek);
            }

            // Unknown fields go after all known fields, whatever their place in the input.
            if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
            }
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
            // Must equal the bytes InternalWriteTo emits, because a parent writes this number as
            // the length prefix. Each tag costs 1 byte, since field numbers below 16 fit one
            // varint byte. Example: StartMinutes 600 needs 10 bits, so two 7-bit varint bytes;
            // plus the tag that is 3 bytes.
            var size = 0;
            if (StartMinutes != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(StartMinutes);
            }

            if (EndMinutes != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(EndMinutes);
            }

            if (startDayOfWeek_ != null) {
                // ComputeMessageSize counts the nested length prefix as well as the nested body.
                size += 1 + CodedOutputStream.ComputeMessageSize(StartDayOfWeek);
            }

            if (endDayOfWeek_ != null) {
                size += 1 + CodedOutputStream.ComputeMessageSize(EndDayOfWeek);
            }

            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }

            return size;
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(OrderTypeAvailabilitySlot other) {
            // A null source is a no-op rather than an error.
            if (other == null) {
                return;
            }

            // Only non-zero values overwrite, so merging in a slot with StartMinutes 0 cannot
            // reset 540 back to 0.
            if (other.StartMinutes != 0) {
                StartMinutes = other.StartMinutes;
            }

            if (other.EndMinutes != 0) {
                EndMinutes = other.EndMinutes;
            }

            if (other.startDayOfWeek_ != null) {
                // An empty day is created only when missing, then merged field by field. Day
                // fields set only on this side survive instead of being replaced wholesale.
                if (startDayOfWeek_ == null) {
                    StartDayOfWeek = new OrderTypeOptionalDayOfWeek();
                }

                StartDayOfWeek.MergeFrom(other.StartDayOfWeek);
            }

            if (other.endDayOfWeek_ != null) {
                if (endDayOfWeek_ == null) {
                    EndDayOfWeek = new OrderTypeOptionalDayOfWeek();
                }

                EndDayOfWeek.MergeFrom(other.EndDayOfWeek);
            }

            // Combines both sets of unknown fields; the result may be null when both are null.
            _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(CodedInputStream input) {
            // ReadRawMessage drives InternalMergeFrom below. Parsed values merge into the current
            // state rather than resetting it first.
            input.ReadRawMessage(this);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void IBufferMessage.InternalMergeFrom(ref ParseContext input) {
            uint tag;
            // ReadTag returns 0 at the end of input or of the current nested length limit, which
            // ends the loop.
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                    case 8: {
                        // If field 1 appears more than once, the last value read wins.
                        StartMinutes = input.ReadInt32();
                        break;
                    }
                    case 16: {
                        EndMinutes = input.ReadInt32();
                        break;
                    }
                    case 26: {
                        // Repeated occurrences of field 3 merge into the same day instance instead
                        // of replacing it.
                        if (startDayOfWeek_ == null) {
                            StartDayOfWeek = new OrderTypeOptionalDayOfWeek();
                        }

                        input.ReadMessage(StartDayOfWeek);
                        break;
                    }
                    case 34: {
                        if (endDayOfWeek_ == null) {
                            EndDayOfWeek = new OrderTypeOptionalDayOfWeek();
                        }

                        input.ReadMessage(EndDayOfWeek);
                        break;
                    }
                    default: {
                        // Any other tag is kept as unknown, including a known field number with a
                        // different wire type, such as tag 10 for field 1.
                        _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    ///     Simple way to define boundaries for when
    ///     Orders of an order type may be placed.
    /// </summary>
    public sealed class OrderTypeAvailability : IMessage<OrderTypeAvailability>, IMessage,
        IEquatable<OrderTypeAvailability>, IDeepCloneable<OrderTypeAvailability>, IBufferMessage {
        /// <summary>Field number for the "time_slots" field.</summary>
        public const int
            TimeSlotsFieldNumber = 1;

        private static readonly MessageParser<OrderTypeAvailability>
            _parser = new(() => new OrderTypeAvailability());

        /// <summary>
        /// Tag 10 is (1 &lt;&lt; 3) | 2. The same codec frames each slot on write and parses each
        /// one on read, using the slot Parser for the body.
        /// </summary>
        private static readonly FieldCodec<OrderTypeAvailabilitySlot>
            _repeated_timeSlotsCodec
                = FieldCodec.ForMessage(10, OrderTypeAvailabilitySlot.Parser);

        /// <summary>
        /// Readonly and never null. Callers change the list through TimeSlots, which has no setter.
        /// </summary>
        private readonly Google.Protobuf.Collections.RepeatedField<OrderTypeAvailabilitySlot>
            timeSlots_ = new();

        private Google.Protobuf.UnknownFieldSet
            _unknownFields;

        /// <summary>
        ///     generated parser
        /// </summary>
        public static MessageParser<OrderTypeAvailability> Parser => _parser;

        /// <summary>
        ///     List of time slots applied on top of one another.
        ///     An order may be placed on an order type
        ///     when any slot is valid at a point in time.
        /// </summary>
        public Google.Protobuf.Collections.RepeatedField<OrderTypeAvailabilitySlot> TimeSlots => timeSlots_;

        /// <summary>A descriptor for this message type.</summary>
        public static MessageDescriptor Descriptor => PosReflection.Descriptor.MessageTypes[7];

        /// <summary>
        /// Routes the non-generic IMessage.Descriptor to the static descriptor.
        /// </summary>
        MessageDescriptor IMessage.Descriptor => Descriptor;

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public OrderTypeAvailability() {
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public OrderTypeAvailability(OrderTypeAvailability other) : this() {
            // RepeatedField.Clone also clones each slot, so the copy's slots can change without
            // touching the original's.
            timeSlots_ = other.timeSlots_.Clone();
            _unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public OrderTypeAvailability Clone() {
            return new(this);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
            return Equals(other as OrderTypeAvailability);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(OrderTypeAvailability other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }

            if (ReferenceEquals(other, this)) {
                return true;
            }

            // The lists are compared element by element in order, so the same slots in a different
            // order are not equal.
            if (!timeSlots_.Equals(other.timeSlots_)) {
                return false;
            }

            return Equals(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
            var hash = 1;
            // Always XORed in, even when empty, unlike the conditional fields elsewhere.
            hash ^= timeSlots_.GetHashCode();
            if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
            }

            return hash;
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString() {
            return JsonFormatter.ToDiagnosticString(this);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(CodedOutputStream output) {
            output.WriteRawMessage(this);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void IBufferMessage.InternalWriteTo(ref WriteContext output) {
            // Each slot is written as tag 10, a length and a body, in list order; an empty list
            // writes nothing.
            timeSlots_.WriteTo(ref output, _repeated_timeSlotsCodec);
            if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
            }
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
            var size = 0;
            // Sums tag, length prefix and body size for every slot through the same codec.
            size += timeSlots_.CalculateSize(_repeated_timeSlotsCodec);
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }

            return size;
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(OrderTypeAvailability other) {
            if (other == null) {
                return;
            }

            // Appends instead of replacing: merging a source with 3 slots into one holding 2 gives
            // 5, and duplicates are kept.
            timeSlots_.Add(other.timeSlots_);
            _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(CodedInputStream input) {
            input.ReadRawMessage(this);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void IBufferMessage.InternalMergeFrom(ref ParseContext input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                // Each tag-10 entry adds one more slot, so slots read from several chunks of input
                // accumulate.
                if (tag == 10) {
                    timeSlots_.AddEntriesFrom(ref input, _repeated_timeSlotsCodec);
                    continue;
                }

                // Tags other than 10 go to the unknown set and are written back out later.
                _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                continue;
            }
        }
    }

    /// <summary>
    ///     A custom field collected for an order
    /// </summary>
    public sealed class PosCustomField : IMessage<PosCustomField>, IMessage, IEquatable<PosCustomField>,
        IDeepCloneable<PosCustomField>, IBufferMessage {
        /// <summary>Field number for the "id" field.</summary>
        public const int
            IdFieldNumber = 1;

        /// <summary>Field number for the "label" field.</summary>
        public const int
            LabelFieldNumber = 2;

        /// <summary>Field number for the "qualification_criteria" field.</summary>
        public const int
            QualificationCriteriaFieldNumber = 3;

        /// <summary>
        /// Shared parser whose factory creates an empty custom field for parsing into.
        /// </summary>
        private static readonly MessageParser<PosCustomField>
            _parser = new(() => {
                return new PosCustomField();
            });

        /// <summary>
        /// Every string field starts as "" and the setters reject null, so the Length checks below
        /// never see null.
        /// </summary>
        private string
            id_ = "";

        private string
            label_ = "";

        private string
            qualificationCriteria_ = "";

        private bool
            required_;

        /// <summary>
        /// Stored only as text; nothing in this class compiles or applies it to any value.
        /// </summary>
        private string
            validationRegex_ = "";

        private Google.Protobuf.UnknownFieldSet
            _unknownFields;

        /// <summary>A parser for PosCustomField</summary>
        public static MessageParser<PosCustomField> Parser => _parser;

        /// <summary>Field number for the "required" field.</summary>
        public const int
            RequiredFieldNumber = 4;

        /// <summary>Field number for the "validation_regex" field.</summary>
        public const int
            ValidationRegexFieldNumber = 5;

        /// <summary>A descriptor for this message type.</summary>
        public static MessageDescriptor Descriptor => PosReflection.Descriptor.MessageTypes[8];

        /// <summary>
        ///     A POS specific identifier used on submit
        /// </summary>
        public string Id {
            get => id_;
            // CheckNotNull throws ArgumentNullException for null; assign "" to clear the field.
            set => id_ = ProtoPreconditions.CheckNotNull(value, "value");
        }

        /// <summary>
        ///     User facing descriptor
        /// </summary>
        public string Label {
            get => label_;
            set => label_ = ProtoPreconditions.CheckNotNull(value, "value");
        }

        /// <summary>
        ///     filters screens to determine what order or delivery criteria to apply this too
        /// </summary>
        public string QualificationCriteria {
            get => qualificationCriteria_;
            set => qualificationCriteria_ = ProtoPreconditions.CheckNotNull(value, "value");
        }

        /// <summary>
        ///     indicates that the field is required
        /// </summary>
        public bool Required {
            get => required_;
            // false is the default and acts as absent on the wire.
            set => required_ = value;
        }

        /// <summary>
        ///     A length regex validator
        /// </summary>
        public string ValidationRegex {
            get => validationRegex_;
            set => validationRegex_ = ProtoPreconditions.CheckNotNull(value, "value");
        }

        MessageDescriptor IMessage.Descriptor => Descriptor;

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public PosCustomField() {
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public PosCustomField(PosCustomField other) : this() {
            // Strings are immutable, so sharing the reference works the same as copying the text.
            id_ = other.id_;
            label_ = other.label_;
            qualificationCriteria_ = other.qualificationCriteria_;
            required_ = other.required_;
            validationRegex_ = other.validationRegex_;
            _unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public PosCustomField Clone() {
            return new(this);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
            return Equals(other as PosCustomField);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(PosCustomField other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }

            if (ReferenceEquals(other, this)) {
                return true;
            }

            // String == is an ordinal, case-sensitive comparison, so "Tip" and "tip" differ.
            if (Id != other.Id) {
                return false;
            }

            if (Label != other.Label) {
                return false;
            }

            if (QualificationCriteria != other.QualificationCriteria) {
                return false;
            }

            if (Required != other.Required) {
                return false;
            }

            if (ValidationRegex != other.ValidationRegex) {
                return false;
            }

            return Equals(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
            var hash = 1;
            // Empty strings add nothing to the hash, matching how they are skipped on the wire.
            if (Id.Length != 0) {
                hash ^= Id.GetHashCode();
            }

            if (Label.Length != 0) {
                hash ^= Label.GetHashCode();
            }

            if (QualificationCriteria.Length != 0) {
                hash ^= QualificationCriteria.GetHashCode();
            }

            if (Required != false) {
                hash ^= Required.GetHashCode();
            }

            if (ValidationRegex.Length != 0) {
                hash ^= ValidationRegex.GetHashCode();
            }

            if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
            }

            return hash;
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString() {
            return JsonFormatter.ToDiagnosticString(this);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(CodedOutputStream output) {
            output.WriteRawMessage(this);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void IBufferMessage.InternalWriteTo(ref WriteContext output) {
            if (Id.Length != 0) {
                // Tag 10 is (1 << 3) | 2. WriteString writes the UTF-8 byte length and then the
                // bytes.
                output.WriteRawTag(10);
                output.WriteString(Id);
            }

            if (Label.Length != 0) {
                output.WriteRawTag(18);
                output.WriteString(Label);
            }

            if (QualificationCriteria.Length != 0) {
                output.WriteRawTag(26);
                output.WriteString(QualificationCriteria);
            }

            if (Required != false) {
                // Tag 32 is (4 << 3) | 0. Only true is ever written; false is left out.
                output.WriteRawTag(32);
                output.WriteBool(Required);
            }

            if (ValidationRegex.Length != 0) {
                // Tag 42 is (5 << 3) | 2: field 5, length-delimited.
                output.WriteRawTag(42);
                output.WriteString(ValidationRegex);
            }

            if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
            }
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
            // String size counts UTF-8 bytes, not chars. Example: Id "Tip" costs a 1-byte tag, a
            // 1-byte length and 3 bytes, so 5 in total.
            var size = 0;
            if (Id.Length != 0) {
                size += 1 + CodedOutputStream.ComputeStringSize(Id);
            }

            if (Label.Length != 0) {
                size += 1 + CodedOutputStream.ComputeStringSize(Label);
            }

            if (QualificationCriteria.Length != 0) {
                size += 1 + CodedOutputStream.ComputeStringSize(QualificationCriteria);
            }

            if (Required != false) {
                // One tag byte plus one byte for the varint 1 that encodes true.
                size += 1 + 1;
            }

            if (ValidationRegex.Length != 0) {
                size += 1 + CodedOutputStream.ComputeStringSize(ValidationRegex);
            }

            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }

            return size;
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(PosCustomField other) {
            // A null source is a no-op.
            if (other == null) {
                return;
            }

            // Only non-empty strings overwrite, so merging cannot blank out a field.
            if (other.Id.Length != 0) {
                Id = other.Id;
            }

            if (other.Label.Length != 0) {
                Label = other.Label;
            }

            if (other.QualificationCriteria.Length != 0) {
                QualificationCriteria = other.QualificationCriteria;
            }

            // Required can be turned on through a merge but never turned off, because a false in
            // the source is ignored.
            if (other.Required != false) {
                Required = other.Required;
            }

            if (other.ValidationRegex.Length != 0) {
                ValidationRegex = other.ValidationRegex;
            }

            _unknownFields =
                Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(CodedInputStream input) {
            input.ReadRawMessage(this);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void IBufferMessage.InternalMergeFrom(ref ParseContext input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                    case 10: {
                        // ReadString decodes UTF-8. If a tag repeats, the last value read wins.
                        Id = input.ReadString();
                        break;
                    }
                    case 18: {
                        Label = input.ReadString();
                        break;
                    }
                    case 26: {
                        QualificationCriteria = input.ReadString();
                        break;
                    }
                    case 32: {
                        // Any non-zero varint here reads back as true.
                        Required = input.ReadBool();
                        break;
                    }
                    case 42: {
                        ValidationRegex = input.ReadString();
                        break;
                    }
                    default: {
                        // Unrecognized tags, or known numbers with a different wire type, are kept
                        // and written back out after the known fields.
                        _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    }
                }
            }
        }
    }
}
