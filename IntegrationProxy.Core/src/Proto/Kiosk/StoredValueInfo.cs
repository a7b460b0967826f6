/*
 * Defines two protobuf message classes. StoredValueInfo carries two plain strings. CardInfo
 * carries a card-network enum, one plain string, and six wrapper-typed values whose absence is
 * kept as null. Each class writes through WriteTo, which hands the stream to InternalWriteTo, and
 * reads through MergeFrom(CodedInputStream), which hands off to InternalMergeFrom. CalculateSize
 * must skip exactly the fields InternalWriteTo skips, so a size computed before writing matches
 * the bytes written. Tags the parser does not recognise are kept in _unknownFields and written
 * back out, so they are not dropped when a parsed message is re-serialized.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using Google.Protobuf.WellKnownTypes;
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

#pragma warning disable 1591
#region Designer generated code
namespace IntegrationProxy.Proto.Kiosk {
    /// <summary>
    /// Message with two string fields, both defaulting to "" and never null, so the Length checks
    /// below cannot throw.
    /// </summary>
    public sealed class StoredValueInfo : pb::IMessage<StoredValueInfo>, pb::IBufferMessage {
      /// <summary>
      /// One parser shared by all callers; its factory gives every parse a fresh empty instance to
      /// merge into.
      /// </summary>
      private static readonly pb::MessageParser<StoredValueInfo> _parser = new pb::MessageParser<StoredValueInfo>(() => new StoredValueInfo());
      /// <summary>
      /// Stays null until an unrecognised tag is read or merged in, which is why every member that
      /// touches it checks for null first.
      /// </summary>
      private pb::UnknownFieldSet _unknownFields;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public static pb::MessageParser<StoredValueInfo> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public static pbr::MessageDescriptor Descriptor {
        // The descriptor is found by position in ProxyOrderServiceReflection's message list, so
        // this index must match where the message sits in that schema; otherwise reflection and
        // ToString would describe the wrong type.
        get { return global::IntegrationProxy.Proto.Kiosk.ProxyOrderServiceReflection.Descriptor.MessageTypes[12]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public StoredValueInfo() {
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public StoredValueInfo(StoredValueInfo other) : this() {
        // Strings are immutable, so sharing the references still gives an independent copy; only
        // the unknown-field set is cloned, so edits to one message's unknown fields do not reach
        // the other.
        accountId_ = other.accountId_;
        integrationMetadata_ = other.integrationMetadata_;
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public StoredValueInfo Clone() {
        return new StoredValueInfo(this);
      }

      /// <summary>
      /// Field 1 is length-delimited, so its wire tag is (1 &lt;&lt; 3) | 2 = 10, the value matched
      /// in InternalMergeFrom.
      /// </summary>
      public const int AccountIdFieldNumber = 1;
      private string accountId_ = "";
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public string AccountId {
        get { return accountId_; }
        set {
          // Passing null throws ArgumentNullException, which keeps accountId_ non-null for Equals,
          // hashing, sizing and writing.
          accountId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }

      /// <summary>
      /// Field 2, length-delimited: tag (2 &lt;&lt; 3) | 2 = 18.
      /// </summary>
      public const int IntegrationMetadataFieldNumber = 2;
      private string integrationMetadata_ = "";
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public string IntegrationMetadata {
        get { return integrationMetadata_; }
        set {
          integrationMetadata_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public override bool Equals(object other) {
        return Equals(other as StoredValueInfo);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public bool Equals(StoredValueInfo other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        // String inequality here is ordinal, so values that differ only in case are treated as
        // different messages.
        if (AccountId != other.AccountId) return false;
        if (IntegrationMetadata != other.IntegrationMetadata) return false;
        // The static object.Equals treats two null sets as equal, so messages with no unknown
        // fields compare equal.
        return Equals(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public override int GetHashCode() {
        // Starts at 1 and XORs in only non-default fields. Equal messages then hash alike, and an
        // all-default message hashes to 1.
        int hash = 1;
        if (AccountId.Length != 0) hash ^= AccountId.GetHashCode();
        if (IntegrationMetadata.Length != 0) hash ^= IntegrationMetadata.GetHashCode();
        if (_unknownFields != null) {
          hash ^= _unknownFields.GetHashCode();
        }
        return hash;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public override string ToString() {
        // Renders the message as JSON for logs and debugging; this is not a wire format.
        return pb::JsonFormatter.ToDiagnosticString(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void WriteTo(pb::CodedOutputStream output) {
        // WriteRawMessage calls back into InternalWriteTo below with a buffer-backed context.
        output.WriteRawMessage(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
        // Empty strings are the proto3 default and are left off the wire. A reader gets "" either
        // way, so parsing gives back an equal message.
        if (AccountId.Length != 0) {
          output.WriteRawTag(10);
          output.WriteString(AccountId);
        }
        if (IntegrationMetadata.Length != 0) {
          output.WriteRawTag(18);
          output.WriteString(IntegrationMetadata);
        }
        if (_unknownFields != null) {
          // Unknown fields go after the known ones, in the order they were read.
          _unknownFields.WriteTo(ref output);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public int CalculateSize() {
        int size = 0;
        if (AccountId.Length != 0) {
          // One byte for the tag, plus the length prefix and the UTF-8 bytes. For "abc" that is 1
          // + 1 + 3 = 5.
          size += 1 + pb::CodedOutputStream.ComputeStringSize(AccountId);
        }
        if (IntegrationMetadata.Length != 0) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(IntegrationMetadata);
        }
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void MergeFrom(StoredValueInfo other) {
        // Merging null is a no-op, not an error.
        if (other == null) {
          return;
        }
        // Only a non-empty value overwrites, so merging in a message whose AccountId is "" keeps
        // the current value.
        if (other.AccountId.Length != 0) {
          AccountId = other.AccountId;
        }
        if (other.IntegrationMetadata.Length != 0) {
          IntegrationMetadata = other.IntegrationMetadata;
        }
        // Unknown fields from both sides are combined rather than replaced.
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void MergeFrom(pb::CodedInputStream input) {
        // ReadRawMessage drives InternalMergeFrom; parsing into a non-empty instance merges, and
        // for these singular strings the last value read wins.
        input.ReadRawMessage(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
        uint tag;
        // ReadTag returns 0 at the end of the input, which ends the loop.
        while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
            default:
              // Any other tag is kept here, including field 1 or 2 arriving with an unexpected
              // wire type, such as tag 8 for field 1 as a varint.
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
              break;
            case 10: {
              // ReadString decodes UTF-8 and never yields null, so the null check in the setter
              // cannot throw here.
              AccountId = input.ReadString();
              break;
            }
            case 18: {
              IntegrationMetadata = input.ReadString();
              break;
            }
          }
        }
      }

    }

    /// <summary>
    /// Card message: a network enum and last-four string with proto3 defaults, plus wrapper fields
    /// where null (absent) and an empty or zero value are kept apart.
    /// </summary>
    public sealed class CardInfo : pb::IMessage<CardInfo>, pb::IBufferMessage {
      private static readonly pb::MessageParser<CardInfo> _parser = new pb::MessageParser<CardInfo>(() => new CardInfo());
      private pb::UnknownFieldSet _unknownFields;

      #region Nested types
      /// <summary>Container for nested types declared in the CardInfo message type.</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public static class Types {
        /// <summary>
        /// Zero is Unknown, the default, and the writer leaves it off the wire.
        /// </summary>
        public enum CardNetworkType {
          [pbr::OriginalName("UNKNOWN")] Unknown = 0,
          [pbr::OriginalName("VISA")] Visa = 1,
          [pbr::OriginalName("MASTERCARD")] Mastercard = 2,
          [pbr::OriginalName("AMERICAN_EXPRESS")] AmericanExpress = 3,
          [pbr::OriginalName("DISCOVER")] Discover = 4,
          [pbr::OriginalName("DINERS_CLUB")] DinersClub = 5,
          [pbr::OriginalName("JCB")] Jcb = 6,
          [pbr::OriginalName("CHINA_UNION_PAY")] ChinaUnionPay = 7,
        }

      }
      #endregion

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public static pb::MessageParser<CardInfo> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public static pbr::MessageDescriptor Descriptor {
        get { return global::IntegrationProxy.Proto.Kiosk.ProxyOrderServiceReflection.Descriptor.MessageTypes[13]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public CardInfo() {
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public CardInfo(CardInfo other) : this() {
        cardType_ = other.cardType_;
        lastFour_ = other.lastFour_;
        zipCode_ = other.zipCode_;
        processorAuthCode_ = other.processorAuthCode_;
        expirationMonth_ = other.expirationMonth_;
        expirationYear_ = other.expirationYear_;
        maskedCardNumber_ = other.maskedCardNumber_;
        availableBalance_ = other.availableBalance_;
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public CardInfo Clone() {
        return new CardInfo(this);
      }

      public const int CardTypeFieldNumber = 1;
      private global::IntegrationProxy.Proto.Kiosk.CardInfo.Types.CardNetworkType cardType_ = global::IntegrationProxy.Proto.Kiosk.CardInfo.Types.CardNetworkType.Unknown;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::IntegrationProxy.Proto.Kiosk.CardInfo.Types.CardNetworkType CardType {
        get { return cardType_; }
        set {
          // No range check, so any integer cast to the enum is stored, including numbers it does
          // not name.
          cardType_ = value;
        }
      }

      public const int LastFourFieldNumber = 2;
      /// <summary>
      /// Plain string like AccountId: defaults to "" and its setter rejects null.
      /// </summary>
      private string lastFour_ = "";
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public string LastFour {
        get { return lastFour_; }
        set {
          lastFour_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }

      public const int ZipCodeFieldNumber = 3;
      /// <summary>
      /// Field 3 uses a string wrapper codec with tag (3 &lt;&lt; 3) | 2 = 26, which writes the
      /// value as a nested message. A present "" then still differs from absent.
      /// </summary>
      private static readonly pb::FieldCodec<string> _single_zipCode_codec = pb::FieldCodec.ForClassWrapper<string>(26);
      /// <summary>
      /// null means the field is absent, and the setter accepts null to clear it.
      /// </summary>
      private string zipCode_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public string ZipCode {
        get { return zipCode_; }
        set {
          zipCode_ = value;
        }
      }

      public const int ProcessorAuthCodeFieldNumber = 4;
      private static readonly pb::FieldCodec<string> _single_processorAuthCode_codec = pb::FieldCodec.ForClassWrapper<string>(34);
      private string processorAuthCode_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public string ProcessorAuthCode {
        get { return processorAuthCode_; }
        set {
          processorAuthCode_ = value;
        }
      }

      public const int ExpirationMonthFieldNumber = 5;
      private static readonly pb::FieldCodec<string> _single_expirationMonth_codec = pb::FieldCodec.ForClassWrapper<string>(42);
      private string expirationMonth_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public string ExpirationMonth {
        get { return expirationMonth_; }
        set {
          expirationMonth_ = value;
        }
      }

      public const int ExpirationYearFieldNumber = 6;
      private static readonly pb::FieldCodec<string> _single_expirationYear_codec = pb::FieldCodec.ForClassWrapper<string>(50);
      private string expirationYear_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public string ExpirationYear {
        get { return expirationYear_; }
        set {
          expirationYear_ = value;
        }
      }

      public const int MaskedCardNumberFieldNumber = 7;
      private static readonly pb::FieldCodec<string> _single_maskedCardNumber_codec = pb::FieldCodec.ForClassWrapper<string>(58);
      private string maskedCardNumber_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public string MaskedCardNumber {
        get { return maskedCardNumber_; }
        set {
          maskedCardNumber_ = value;
        }
      }

      public const int AvailableBalanceFieldNumber = 8;
      /// <summary>
      /// Field 8 uses an Int32 wrapper with tag 66, so an absent balance (null) and a balance of 0
      /// are both representable.
      /// </summary>
      private static readonly pb::FieldCodec<int?> _single_availableBalance_codec = pb::FieldCodec.ForStructWrapper<int>(66);
      private int? availableBalance_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public int? AvailableBalance {
        get { return availableBalance_; }
        set {
          availableBalance_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public override bool Equals(object other) {
        return Equals(other as CardInfo);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public bool Equals(CardInfo other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        if (CardType != other.CardType) return false;
        if (LastFour != other.LastFour) return false;
        if (ZipCode != other.ZipCode) return false;
        if (ProcessorAuthCode != other.ProcessorAuthCode) return false;
        if (ExpirationMonth != other.ExpirationMonth) return false;
        if (ExpirationYear != other.ExpirationYear) return false;
        if (MaskedCardNumber != other.MaskedCardNumber) return false;
        // Nullable comparison: a null balance and a balance of 0 are not equal.
        if (AvailableBalance != other.AvailableBalance) return false;
        return Equals(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public override int GetHashCode() {
        int hash = 1;
        if (CardType != global::IntegrationProxy.Proto.Kiosk.CardInfo.Types.CardNetworkType.Unknown) hash ^= CardType.GetHashCode();
        if (LastFour.Length != 0) hash ^= LastFour.GetHashCode();
        // Presence is tested on the field, so a present "" still enters the hash while an absent
        // value does not.
        if (zipCode_ != null) hash ^= ZipCode.GetHashCode();
        if (processorAuthCode_ != null) hash ^= ProcessorAuthCode.GetHashCode();
        if (expirationMonth_ != null) hash ^= ExpirationMonth.GetHashCode();
        if (expirationYear_ != null) hash ^= ExpirationYear.GetHashCode();
        if (maskedCardNumber_ != null) hash ^= MaskedCardNumber.GetHashCode();
        if (availableBalance_ != null) hash ^= AvailableBalance.GetHashCode();
        if (_unknownFields != null) {
          hash ^= _unknownFields.GetHashCode();
        }
        return hash;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public override string ToString() {
        return pb::JsonFormatter.ToDiagnosticString(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void WriteTo(pb::CodedOutputStream output) {
        output.WriteRawMessage(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
        // Tag 8 is field 1 as a varint, (1 << 3) | 0.
        if (CardType != global::IntegrationProxy.Proto.Kiosk.CardInfo.Types.CardNetworkType.Unknown) {
          output.WriteRawTag(8);
          output.WriteEnum((int) CardType);
        }
        if (LastFour.Length != 0) {
          output.WriteRawTag(18);
          output.WriteString(LastFour);
        }
        if (zipCode_ != null) {
          // A present wrapper is written even when it holds "", unlike LastFour, because presence
          // itself carries meaning.
          _single_zipCode_codec.WriteTagAndValue(ref output, ZipCode);
        }
        if (processorAuthCode_ != null) {
          _single_processorAuthCode_codec.WriteTagAndValue(ref output, ProcessorAuthCode);
        }
        if (expirationMonth_ != null) {
          _single_expirationMonth_codec.WriteTagAndValue(ref output, ExpirationMonth);
        }
        if (expirationYear_ != null) {
          _single_expirationYear_codec.WriteTagAndValue(ref output, ExpirationYear);
        }
        if (maskedCardNumber_ != null) {
          _single_maskedCardNumber_codec.WriteTagAndValue(ref output, MaskedCardNumber);
        }
        if (availableBalance_ != null) {
          // A balance of 0 is written because it is present; only null is left out.
          _single_availableBalance_codec.WriteTagAndValue(ref output, AvailableBalance);
        }
        if (_unknownFields != null) {
          _unknownFields.WriteTo(ref output);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public int CalculateSize() {
        int size = 0;
        if (CardType != global::IntegrationProxy.Proto.Kiosk.CardInfo.Types.CardNetworkType.Unknown) {
          // Tag byte plus the varint of the enum number. For Visa (1) that is 1 + 1 = 2.
          size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) CardType);
        }
        if (LastFour.Length != 0) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(LastFour);
        }
        if (zipCode_ != null) {
          // Counts the tag, the length and the nested wrapper body. For "12345" the body is 1 + 1
          // + 5 = 7, so the total is 1 + 1 + 7 = 9. A present "" has an empty body, so it costs 2.
          size += _single_zipCode_codec.CalculateSizeWithTag(ZipCode);
        }
        if (processorAuthCode_ != null) {
          size += _single_processorAuthCode_codec.CalculateSizeWithTag(ProcessorAuthCode);
        }
        if (expirationMonth_ != null) {
          size += _single_expirationMonth_codec.CalculateSizeWithTag(ExpirationMonth);
        }
        if (expirationYear_ != null) {
          size += _single_expirationYear_codec.CalculateSizeWithTag(ExpirationYear);
        }
        if (maskedCardNumber_ != null) {
          size += _single_maskedCardNumber_codec.CalculateSizeWithTag(MaskedCardNumber);
        }
        if (availableBalance_ != null) {
          size += _single_availableBalance_codec.CalculateSizeWithTag(AvailableBalance);
        }
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void MergeFrom(CardInfo other) {
        if (other == null) {
          return;
        }
        // Unknown in the source never overwrites, so a network set here can't be reset to Unknown
        // by merging.
        if (other.CardType != global::IntegrationProxy.Proto.Kiosk.CardInfo.Types.CardNetworkType.Unknown) {
          CardType = other.CardType;
        }
        if (other.LastFour.Length != 0) {
          LastFour = other.LastFour;
        }
        if (other.zipCode_ != null) {
          // A present value in other replaces ours unless it is "" and ours is already present.
          // Ours "12345" with other "" stays "12345". Ours null with other "" becomes "".
          if (zipCode_ == null || other.ZipCode != "") {
            ZipCode = other.ZipCode;
          }
        }
        if (other.processorAuthCode_ != null) {
          if (processorAuthCode_ == null || other.ProcessorAuthCode != "") {
            ProcessorAuthCode = other.ProcessorAuthCode;
          }
        }
        if (other.expirationMonth_ != null) {
          if (expirationMonth_ == null || other.ExpirationMonth != "") {
            ExpirationMonth = other.ExpirationMonth;
          }
        }
        if (other.expirationYear_ != null) {
          if (expirationYear_ == null || other.ExpirationYear != "") {
            ExpirationYear = other.ExpirationYear;
          }
        }
        if (other.maskedCardNumber_ != null) {
          if (maskedCardNumber_ == null || other.MaskedCardNumber != "") {
            MaskedCardNumber = other.MaskedCardNumber;
          }
        }
        if (other.availableBalance_ != null) {
          // Same rule for the balance: ours 500 with other 0 stays 500, while ours null with other
          // 0 becomes 0.
          if (availableBalance_ == null || other.AvailableBalance != 0) {
            AvailableBalance = other.AvailableBalance;
          }
        }
        // Unknown fields are merged after the known fields, matching the order of
        // StoredValueInfo.MergeFrom.
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void MergeFrom(pb::CodedInputStream input) {
        input.ReadRawMessage(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
        uint tag;
        while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
            default:
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
              break;
            case 8: {
              // ReadEnum returns the raw number and the cast keeps it, so values beyond
              // ChinaUnionPay survive parsing.
              CardType = (global::IntegrationProxy.Proto.Kiosk.CardInfo.Types.CardNetworkType) input.ReadEnum();
              break;
            }
            case 18: {
              LastFour = input.ReadString();
              break;
            }
            case 26: {
              // Reads the nested wrapper message and applies the same keep-existing rule as
              // MergeFrom. A later occurrence of field 3 holding "" will not erase an earlier
              // non-empty zip code.
              string value = _single_zipCode_codec.Read(ref input);
              if (zipCode_ == null || value != "") {
                ZipCode = value;
              }
              break;
            }
            case 34: {
              string value = _single_processorAuthCode_codec.Read(ref input);
              if (processorAuthCode_ == null || value != "") {
                ProcessorAuthCode = value;
              }
              break;
            }
            case 42: {
              string value = _single_expirationMonth_codec.Read(ref input);
              if (expirationMonth_ == null || value != "") {
                ExpirationMonth = value;
              }
              break;
            }
            case 50: {
              string value = _single_expirationYear_codec.Read(ref input);
              if (expirationYear_ == null || value != "") {
                ExpirationYear = value;
              }
              break;
            }
            case 58: {
              string value = _single_maskedCardNumber_codec.Read(ref input);
              if (maskedCardNumber_ == null || value != "") {
                MaskedCardNumber = value;
              }
              break;
            }
            case 66: {
              // An empty wrapper body reads as 0, so a later 0 does not replace a balance that is
              // already present.
              int? value = _single_availableBalance_codec.Read(ref input);
              if (availableBalance_ == null || value != 0) {
                AvailableBalance = value;
              }
              break;
            }
          }
        }
      }

    }
}

#endregion Designer generated code
