/*
 * Builds, once per process, the protobuf reflection descriptor for the discounts schema and
 * exposes it through the Descriptor property. The static constructor decodes an embedded base64
 * blob into the bytes of a serialized file descriptor. It then hands those bytes to the protobuf
 * runtime together with three already-built descriptors that the schema imports: Timestamp, Common
 * and Wrappers. It also passes a table that binds each schema message and enum to its generated C#
 * class, parser and property names. Generated message classes and reflection-based tools, such as
 * JSON formatting or type registries, reach the schema through this single shared descriptor.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pos.Sdk.Protos {

  /// <summary>Holder for reflection information generated from Protos/discounts.proto</summary>
  public static class DiscountsReflection {

    #region Descriptor
    /// <summary>File descriptor for Protos/discounts.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the field filled by the static constructor; because the runtime runs that
      // constructor before any static member is first used, callers never see it unset. If
      // construction threw, this access throws TypeInitializationException instead of returning
      // null.
      get { return descriptor; }
    }
    /// <summary>
    /// Written exactly once, inside the static constructor, and never reassigned afterwards, so
    /// every caller shares the same FileDescriptor instance and the same message and enum
    /// descriptors it contains.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The CLR runs this type initializer at most once, just before the first access to a static
    /// member. Reading the Descriptor properties of TimestampReflection, CommonReflection and
    /// WrappersReflection inside the dependency array also triggers their own initializers. Those
    /// imported files are therefore fully built before this one is assembled, and nothing needs an
    /// explicit setup call.
    /// </summary>
    static DiscountsReflection() {
      // The literal chunks are joined back into one base64 string and decoded into the serialized
      // descriptor bytes. The chunks are only a way to split a long literal, and their exact text
      // is significant: any edited character can make Convert.FromBase64String throw
      // FormatException, or make the parse below fail. Either failure surfaces as
      // TypeInitializationException on every later use of this class.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChZQcm90b3MvZGlzY291bnRzLnByb3RvGh9nb29nbGUvcHJvdG9idWYvdGlt",
            "ZXN0YW1wLnByb3RvGhNQcm90b3MvY29tbW9uLnByb3RvGh5nb29nbGUvcHJv",
            "dG9idWYvd3JhcHBlcnMucHJvdG8igwEKIFNldHVwRGlzY291bnRBcHBsaWNh",
            "dGlvbk1vZGVFbnVtIl8KD0FwcGxpY2F0aW9uTW9kZRIRCg1Ob3RBcHBsaWNh",
            "YmxlEAASDwoLQXV0b0FwcGxpZWQQARISCg5Vc2VyU2VsZWN0YWJsZRACEggK",
            "BENvZGUQAxIKCgZQcm9tcHQQBCKNAQoWU2V0dXBEaXNjb3VudFR5cGVzRW51",
            "bSJzCg1EaXNjb3VudFR5cGVzEhEKDU5vdEFwcGxpY2FibGUQABIMCghGcmVl",
            "SXRlbRABEg8KC0ZpeGVkQW1vdW50EAISDgoKUGVyY2VudGFnZRADEhEKDVBy",
            "aWNlT3ZlcnJpZGUQBBINCglBcHBseUl0ZW0QBSLeAgoaU2V0dXBEaXNjb3Vu",
            "dENvbmRpdGlvbkVudW0ivwIKFURpc2NvdW50Q29uZGl0aW9uRW51bRIRCg1O",
            "b3RBcHBsaWNhYmxlEAASFAoQQ2FydEluY2x1ZGVzSXRlbRABEhgKFENhcnRJ",
            "bmNsdWRlc0Rpc2NvdW50EAISEwoPTWluaW11bVN1YnRvdGFsEAMSDQoJRGF5",
            "T2ZXZWVrEAQSDQoJT3JkZXJUaW1lEAUSBwoDQW5kEAYSBgoCT3IQBxIHCgNO",
            "b3QQCBIKCgZTaW5nbGUQCRIRCg1DYW5PZmZlckl0ZW1zEAoSGAoUQ2FydElu",
            "Y2x1ZGVzQ2F0YWdvcnkQCxISCg5RdWFsaWZpZWRJdGVtcxAMEg4KCkRheUFu",
            "ZFRpbWUQDRIUChBDYW5PZmZlckNhdGVnb3J5EA4SDQoJT3JkZXJUeXBlEA8S",
            "FAoQTG9jYXRpb25JblN0YXRlcxAQIloKEkRpc2NvdW50U2NoZWR1bGVWTRIX",
            "CgNkYXkYASABKA4yCi5EYXlPZldlZWsSKwoFaG91cnMYAiADKAsyHC5EaXNj",
            "b3VudFNjaGVkdWxlSG91clJhbmdlVk0iRwobRGlzY291bnRTY2hlZHVsZUhv",
            "dXJSYW5nZVZNEhQKDHN0YXJ0TWludXRlcxgBIAEoBRISCgplbmRNaW51dGVz",
            "GAIgASgFIlkKEkRpc2NvdW50RnJlZUl0ZW1WTRIzCgRraW5kGAEgASgOMiUu",
            "U2V0dXBEaXNjb3VudFR5cGVzRW51bS5EaXNjb3VudFR5cGVzEg4KBml0ZW1J",
            "ZBgCIAEoCSJ1ChVEaXNjb3VudEZpeGVkQW1vdW50Vk0SMwoEa2luZBgBIAEo",
            "DjIlLlNldHVwRGlzY291bnRUeXBlc0VudW0uRGlzY291bnRUeXBlcxISCgZh",
            "bW91bnQYAiABKAFCAhgBEhMKC2ZpeGVkQW1vdW50GAMgASgDIrQBChREaXNj",
            "b3VudFBlcmNlbnRhZ2VWTRIzCgRraW5kGAEgASgOMiUuU2V0dXBEaXNjb3Vu",
            "dFR5cGVzRW51bS5EaXNjb3VudFR5cGVzEhMKB3BlcmNlbnQYAiABKAFCAhgB",
            "EjgKEm1heEFtb3VudFRvVGFrZU9mZhgDIAEoCzIcLmdvb2dsZS5wcm90b2J1",
            "Zi5Eb3VibGVWYWx1ZRIYChBwZXJjZW50YWdlQW1vdW50GAQgASgDImUKF0Rp",
            "c2NvdW50UHJpY2VPdmVycmlkZVZNEjMKBGtpbmQYASABKA4yJS5TZXR1cERp",
            "c2NvdW50VHlwZXNFbnVtLkRpc2NvdW50VHlwZXMSFQoNb3ZlcnJpZGVQcmlj",
            "ZRgCIAEoAyJ3ChNEaXNjb3VudEFwcGx5SXRlbVZNEjMKBGtpbmQYASABKA4y",
            "JS5TZXR1cERpc2NvdW50VHlwZXNFbnVtLkRpc2NvdW50VHlwZXMSDgoGaXRl",
            "bUlkGAIgASgJEhsKE3Nob3VsZFN1YnRyYWN0UHJpY2UYAyABKAgipQEKI0Rp",
            "c2NvdW50Q2FydEluY2x1ZGVzSXRlbUNvbmRpdGlvblZNEg4KBml0ZW1JZBgB",
            "IAEoCRI/CgRraW5kGAIgASgOMjEuU2V0dXBEaXNjb3VudENvbmRpdGlvbkVu",
            "dW0uRGlzY291bnRDb25kaXRpb25FbnVtEi0KCHF1YW50aXR5GAMgASgLMhsu",
            "Z29vZ2xlLnByb3RvYnVmLkludDMyVmFsdWUirQEKJ0Rpc2NvdW50Q2FydElu",
            "Y2x1ZGVzQ2F0ZWdvcnlDb25kaXRpb25WTRISCgpjYXRlZ29yeUlkGAEgASgJ",
            "Ej8KBGtpbmQYAiABKA4yMS5TZXR1cERpc2NvdW50Q29uZGl0aW9uRW51bS5E",
            "aXNjb3VudENvbmRpdGlvbkVudW0SLQoIcXVhbnRpdHkYAyABKAsyGy5nb29n",
            "bGUucHJvdG9idWYuSW50MzJWYWx1ZSKhAQofRGlzY291bnRJdGVtc1RvT2Zm",
            "ZXJDb25kaXRpb25WTRIOCgZpdGVtSWQYASABKAkSPwoEa2luZBgCIAEoDjIx",
            "LlNldHVwRGlzY291bnRDb25kaXRpb25FbnVtLkRpc2NvdW50Q29uZGl0aW9u",
            "RW51bRItCghxdWFudGl0eRgDIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5JbnQz",
            "MlZhbHVlInkKIkRpc2NvdW50Q2F0ZWdvcnlUb09mZmVyQ29uZGl0aW9uVk0S",
            "EgoKY2F0ZWdvcnlJZBgBIAEoCRI/CgRraW5kGAIgASgOMjEuU2V0dXBEaXNj",
            "b3VudENvbmRpdGlvbkVudW0uRGlzY291bnRDb25kaXRpb25FbnVtIrABCidE",
            "aXNjb3VudENhcnRJbmNsdWRlc0Rpc2NvdW50Q29uZGl0aW9uVk0SEgoKZGlz",
            "Y291bnRJZBgBIAEoCRIcCg9yZWRlZW1hYmxlTGltaXQYAiABKAFIAIgBARI/",
            "CgRraW5kGAMgASgOMjEuU2V0dXBEaXNjb3VudENvbmRpdGlvbkVudW0uRGlz",
            "Y291bnRDb25kaXRpb25FbnVtQhIKEF9yZWRlZW1hYmxlTGltaXQifgoiRGlz",
            "Y291bnRNaW5pbXVtU3VidG90YWxDb25kaXRpb25WTRIXCg9taW5pbXVtU3Vi",
            "dG90YWwYASABKAESPwoEa2luZBgCIAEoDjIxLlNldHVwRGlzY291bnRDb25k",
            "aXRpb25FbnVtLkRpc2NvdW50Q29uZGl0aW9uRW51bSJyChxEaXNjb3VudERh",
            "eU9mV2Vla0NvbmRpdGlvblZNEhEKCWRheU9mV2VlaxgBIAEoBRI/CgRraW5k",
            "GAIgASgOMjEuU2V0dXBEaXNjb3VudENvbmRpdGlvbkVudW0uRGlzY291bnRD",
            "b25kaXRpb25FbnVtIq0BChxEaXNjb3VudE9yZGVyVGltZUNvbmRpdGlvblZN",
            "EhEKCXN0YXJ0SG91chgBIAEoBRIUCgxzdGFydE1pbnV0ZXMYAiABKAUSDwoH",
            "ZW5kSG91chgDIAEoBRISCgplbmRNaW51dGVzGAQgASgFEj8KBGtpbmQYBSAB",
            "KA4yMS5TZXR1cERpc2NvdW50Q29uZGl0aW9uRW51bS5EaXNjb3VudENvbmRp",
            "dGlvbkVudW0ifAoWRGlzY291bnRBbmRDb25kaXRpb25WTRIhCgNhbmQYASAD",
            "KAsyFC5EaXNjb3VudENvbmRpdGlvblZNEj8KBGtpbmQYAiABKA4yMS5TZXR1",
            "cERpc2NvdW50Q29uZGl0aW9uRW51bS5EaXNjb3VudENvbmRpdGlvbkVudW0i",
            "egoVRGlzY291bnRPckNvbmRpdGlvblZNEiAKAm9yGAEgAygLMhQuRGlzY291",
            "bnRDb25kaXRpb25WTRI/CgRraW5kGAIgASgOMjEuU2V0dXBEaXNjb3VudENv",
            "bmRpdGlvbkVudW0uRGlzY291bnRDb25kaXRpb25FbnVtInwKFkRpc2NvdW50",
            "Tm90Q29uZGl0aW9uVk0SIQoDbm90GAEgASgLMhQuRGlzY291bnRDb25kaXRp",
            "b25WTRI/CgRraW5kGAIgASgOMjEuU2V0dXBEaXNjb3VudENvbmRpdGlvbkVu",
            "dW0uRGlzY291bnRDb25kaXRpb25FbnVtIoIBChlEaXNjb3VudFNpbmdsZUNv",
            "bmRpdGlvblZNEiQKBnNpbmdsZRgBIAEoCzIULkRpc2NvdW50Q29uZGl0aW9u",
            "Vk0SPwoEa2luZBgCIAEoDjIxLlNldHVwRGlzY291bnRDb25kaXRpb25FbnVt",
            "LkRpc2NvdW50Q29uZGl0aW9uRW51bSKHAQohRGlzY291bnRRdWFsaWZpZWRJ",
            "dGVtc0NvbmRpdGlvblZNEiEKA2FuZBgBIAMoCzIULkRpc2NvdW50Q29uZGl0",
            "aW9uVk0SPwoEa2luZBgCIAEoDjIxLlNldHVwRGlzY291bnRDb25kaXRpb25F",
            "bnVtLkRpc2NvdW50Q29uZGl0aW9uRW51bSLGAQodRGlzY291bnREYXlBbmRU",
            "aW1lQ29uZGl0aW9uVk0SMQoKZGF5c09mV2VlaxgBIAEoCzIdLkRpc2NvdW50",
            "RGF5T2ZXZWVrQ29uZGl0aW9uVk0SMQoKb3JkZXJUaW1lcxgCIAEoCzIdLkRp",
            "c2NvdW50T3JkZXJUaW1lQ29uZGl0aW9uVk0SPwoEa2luZBgDIAEoDjIxLlNl",
            "dHVwRGlzY291bnRDb25kaXRpb25FbnVtLkRpc2NvdW50Q29uZGl0aW9uRW51",
            "bSJ1ChxEaXNjb3VudE9yZGVyVHlwZUNvbmRpdGlvblZNEhQKDG9yZGVyVHlw",
            "ZUlkcxgBIAMoCRI/CgRraW5kGAIgASgOMjEuU2V0dXBEaXNjb3VudENvbmRp",
            "dGlvbkVudW0uRGlzY291bnRDb25kaXRpb25FbnVtInoKI0Rpc2NvdW50TG9j",
            "YXRpb25JblN0YXRlc0NvbmRpdGlvblZNEhIKCnN0YXRlQ29kZXMYASADKAkS",
            "PwoEa2luZBgCIAEoDjIxLlNldHVwRGlzY291bnRDb25kaXRpb25FbnVtLkRp",
            "c2NvdW50Q29uZGl0aW9uRW51bSKpBwoTRGlzY291bnRDb25kaXRpb25WTRJA",
            "ChBjYXJ0SW5jbHVkZXNJdGVtGAEgASgLMiQuRGlzY291bnRDYXJ0SW5jbHVk",
            "ZXNJdGVtQ29uZGl0aW9uVk1IABJIChRjYXJ0SW5jbHVkZXNEaXNjb3VudBgC",
            "IAEoCzIoLkRpc2NvdW50Q2FydEluY2x1ZGVzRGlzY291bnRDb25kaXRpb25W",
            "TUgAEj4KD21pbmltdW1TdWJ0b3RhbBgDIAEoCzIjLkRpc2NvdW50TWluaW11",
            "bVN1YnRvdGFsQ29uZGl0aW9uVk1IABIyCglkYXlPZldlZWsYBCABKAsyHS5E",
            "aXNjb3VudERheU9mV2Vla0NvbmRpdGlvblZNSAASMgoJb3JkZXJUaW1lGAUg",
            "ASgLMh0uRGlzY291bnRPcmRlclRpbWVDb25kaXRpb25WTUgAEiYKA2FuZBgG",
            "IAEoCzIXLkRpc2NvdW50QW5kQ29uZGl0aW9uVk1IABIkCgJvchgHIAEoCzIW",
            "LkRpc2NvdW50T3JDb25kaXRpb25WTUgAEiYKA25vdBgIIAEoCzIXLkRpc2Nv",
            "dW50Tm90Q29uZGl0aW9uVk1IABIsCgZzaW5nbGUYCSABKAsyGi5EaXNjb3Vu",
            "dFNpbmdsZUNvbmRpdGlvblZNSAASOAoMY2FuT2ZmZXJJdGVtGAogASgLMiAu",
            "RGlzY291bnRJdGVtc1RvT2ZmZXJDb25kaXRpb25WTUgAEkgKFGNhcnRJbmNs",
            "dWRlc0NhdGVnb3J5GAsgASgLMiguRGlzY291bnRDYXJ0SW5jbHVkZXNDYXRl",
            "Z29yeUNvbmRpdGlvblZNSAASPAoOcXVhbGlmaWVkSXRlbXMYDCABKAsyIi5E",
            "aXNjb3VudFF1YWxpZmllZEl0ZW1zQ29uZGl0aW9uVk1IABI0CgpkYXlBbmRU",
            "aW1lGA0gASgLMh4uRGlzY291bnREYXlBbmRUaW1lQ29uZGl0aW9uVk1IABI/",
            "ChBjYW5PZmZlckNhdGVnb3J5GA4gASgLMiMuRGlzY291bnRDYXRlZ29yeVRv",
            "T2ZmZXJDb25kaXRpb25WTUgAEjIKCW9yZGVyVHlwZRgPIAEoCzIdLkRpc2Nv",
            "dW50T3JkZXJUeXBlQ29uZGl0aW9uVk1IABJAChBsb2NhdGlvbkluU3RhdGVz",
            "GBAgASgLMiQuRGlzY291bnRMb2NhdGlvbkluU3RhdGVzQ29uZGl0aW9uVk1I",
            "AEILCgljb25kaXRpb24iFAoSRGlzY291bnRPcmRlclNjb3BlIlUKF0Rpc2Nv",
            "dW50U2luZ2xlSXRlbVNjb3BlEhMKC21lbnVJdGVtSWRzGAEgAygJEhAKCGNv",
            "bWJvSWRzGAIgAygJEhMKC2NhdGVnb3J5SWRzGAMgAygJIpABChlEaXNjb3Vu",
            "dE11bHRpcGxlSXRlbVNjb3BlEjcKEm1heERpc2NvdW50ZWRJdGVtcxgBIAEo",
            "CzIbLmdvb2dsZS5wcm90b2J1Zi5JbnQzMlZhbHVlEhMKC21lbnVJdGVtSWRz",
            "GAIgAygJEhAKCGNvbWJvSWRzGAMgAygJEhMKC2NhdGVnb3J5SWRzGAQgAygJ",
            "IlQKFkRpc2NvdW50T3JkZXJJdGVtU2NvcGUSEwoLbWVudUl0ZW1JZHMYASAD",
            "KAkSEAoIY29tYm9JZHMYAiADKAkSEwoLY2F0ZWdvcnlJZHMYAyADKAki0gEK",
            "DURpc2NvdW50U2NvcGUSJAoFb3JkZXIYASABKAsyEy5EaXNjb3VudE9yZGVy",
            "U2NvcGVIABIuCgpzaW5nbGVJdGVtGAIgASgLMhguRGlzY291bnRTaW5nbGVJ",
            "dGVtU2NvcGVIABIzCg1tdWx0aXBsZUl0ZW1zGAMgASgLMhouRGlzY291bnRN",
            "dWx0aXBsZUl0ZW1TY29wZUgAEi0KCm9yZGVySXRlbXMYBCABKAsyFy5EaXNj",
            "b3VudE9yZGVySXRlbVNjb3BlSABCBwoFc2NvcGUi4QcKDE1lbnVEaXNjb3Vu",
            "dBIKCgJpZBgBIAEoCRIMCgRuYW1lGAIgASgJEg8KB2JhckNvZGUYAyABKAkS",
            "DAoEY29kZRgEIAEoCRIWCg5pc0NvZGVSZXF1aXJlZBgFIAEoCBIcChRyZXF1",
            "aXJlU2luZ2xlVXNlQ29kZRgGIAEoCBIQCgR0eXBlGAcgASgFQgIYARItCgdw",
            "b3NEYXRhGAggASgLMhwuZ29vZ2xlLnByb3RvYnVmLlN0cmluZ1ZhbHVlEjYK",
            "EHNob3J0RGVzY3JpcHRpb24YCSABKAsyHC5nb29nbGUucHJvdG9idWYuU3Ry",
            "aW5nVmFsdWUSJwoIZnJlZUl0ZW0YCiABKAsyEy5EaXNjb3VudEZyZWVJdGVt",
            "Vk1IABItCgtmaXhlZEFtb3VudBgLIAEoCzIWLkRpc2NvdW50Rml4ZWRBbW91",
            "bnRWTUgAEisKCnBlcmNlbnRhZ2UYDCABKAsyFS5EaXNjb3VudFBlcmNlbnRh",
            "Z2VWTUgAEjIKDnByaWNlck92ZXJyaWRlGA0gASgLMhguRGlzY291bnRQcmlj",
            "ZU92ZXJyaWRlVk1IABIpCglhcHBseUl0ZW0YFyABKAsyFC5EaXNjb3VudEFw",
            "cGx5SXRlbVZNSAASMgoJU3RhcnREYXRlGA4gASgLMhouZ29vZ2xlLnByb3Rv",
            "YnVmLlRpbWVzdGFtcEgBiAEBEjAKB0VuZERhdGUYDyABKAsyGi5nb29nbGUu",
            "cHJvdG9idWYuVGltZXN0YW1wSAKIAQESPwoETW9kZRgQIAEoDjIxLlNldHVw",
            "RGlzY291bnRBcHBsaWNhdGlvbk1vZGVFbnVtLkFwcGxpY2F0aW9uTW9kZRIQ",
            "CghpbWFnZVVybBgRIAEoCRIVCg1kaXNjb3VudENvZGVzGBIgAygJEicKCUNv",
            "bmRpdGlvbhgTIAEoCzIULkRpc2NvdW50Q29uZGl0aW9uVk0SPAoXbWF4QXBw",
            "bGljYXRpb25zUGVyT3JkZXIYFCABKAsyGy5nb29nbGUucHJvdG9idWYuSW50",
            "MzJWYWx1ZRIdCgVzY29wZRgVIAEoCzIOLkRpc2NvdW50U2NvcGUSJAoIcnVs",
            "ZVR5cGUYGCABKA4yEi5PcmRlckNhcnRSdWxlVHlwZRIsCghpc0FjdGl2ZRgZ",
            "IAEoCzIaLmdvb2dsZS5wcm90b2J1Zi5Cb29sVmFsdWUSMQoLZGlzcGxheU5h",
            "bWUYGiABKAsyHC5nb29nbGUucHJvdG9idWYuU3RyaW5nVmFsdWVCDgoMRGlz",
            "Y291bnRUeXBlQgwKCl9TdGFydERhdGVCCgoIX0VuZERhdGUqWAoRT3JkZXJD",
            "YXJ0UnVsZVR5cGUSDAoIRGlzY291bnQQABIRCg1PcmRlckNhcnRSdWxlEAES",
            "DQoJUHJvbW90aW9uEAISEwoPU2NoZWR1bGVQcmljaW5nEANCEaoCDlBvcy5T",
            "ZGsuUHJvdG9zYgZwcm90bzM="));
      // FromGeneratedCode parses the bytes and links them to the dependency descriptors. The
      // GeneratedClrTypeInfo tree supplies the C# side, matched by position with the declarations
      // in the bytes. OrderCartRuleType is the one top-level enum, and the null means there are no
      // file-level extensions. Each nested entry lists, in order, the class, its static Parser,
      // the property names for its fields, the oneof names, nested enums, extensions and nested
      // messages. Reordering entries or names, or adding one without a matching declaration,
      // breaks that match. The three Setup...Enum messages have no fields and exist only to carry
      // one nested enum each, and DiscountOrderScope has no fields at all.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, global::Pos.Sdk.Protos.CommonReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Pos.Sdk.Protos.OrderCartRuleType), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.SetupDiscountApplicationModeEnum), global::Pos.Sdk.Protos.SetupDiscountApplicationModeEnum.Parser, null, null, new[]{ typeof(global::Pos.Sdk.Protos.SetupDiscountApplicationModeEnum.Types.ApplicationMode) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.SetupDiscountTypesEnum), global::Pos.Sdk.Protos.SetupDiscountTypesEnum.Parser, null, null, new[]{ typeof(global::Pos.Sdk.Protos.SetupDiscountTypesEnum.Types.DiscountTypes) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.SetupDiscountConditionEnum), global::Pos.Sdk.Protos.SetupDiscountConditionEnum.Parser, null, null, new[]{ typeof(global::Pos.Sdk.Protos.SetupDiscountConditionEnum.Types.DiscountConditionEnum) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.DiscountScheduleVM), global::Pos.Sdk.Protos.DiscountScheduleVM.Parser, new[]{ "Day", "Hours" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.DiscountScheduleHourRangeVM), global::Pos.Sdk.Protos.DiscountScheduleHourRangeVM.Parser, new[]{ "StartMinutes", "EndMinutes" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.DiscountFreeItemVM), global::Pos.Sdk.Protos.DiscountFreeItemVM.Parser, new[]{ "Kind", "ItemId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.DiscountFixedAmountVM), global::Pos.Sdk.Protos.DiscountFixedAmountVM.Parser, new[]{ "Kind", "Amount", "FixedAmount" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.DiscountPercentageVM), global::Pos.Sdk.Protos.DiscountPercentageVM.Parser, new[]{ "Kind", "Percent", "MaxAmountToTakeOff", "PercentageAmount" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.DiscountPriceOverrideVM), global::Pos.Sdk.Protos.DiscountPriceOverrideVM.Parser, new[]{ "Kind", "OverridePrice" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.DiscountApplyItemVM), global::Pos.Sdk.Protos.DiscountApplyItemVM.Parser, new[]{ "Kind", "ItemId", "ShouldSubtractPrice" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.DiscountCartIncludesItemConditionVM), global::Pos.Sdk.Protos.DiscountCartIncludesItemConditionVM.Parser, new[]{ "ItemId", "Kind", "Quantity" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.DiscountCartIncludesCategoryConditionVM), global::Pos.Sdk.Protos.DiscountCartIncludesCategoryConditionVM.Parser, new[]{ "CategoryId", "Kind", "Quantity" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.DiscountItemsToOfferConditionVM), global::Pos.Sdk.Protos.DiscountItemsToOfferConditionVM.Parser, new[]{ "ItemId", "Kind", "Quantity" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.DiscountCategoryToOfferConditionVM), global::Pos.Sdk.Protos.DiscountCategoryToOfferConditionVM.Parser, new[]{ "CategoryId", "Kind" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.DiscountCartIncludesDiscountConditionVM), global::Pos.Sdk.Protos.DiscountCartIncludesDiscountConditionVM.Parser, new[]{ "DiscountId", "RedeemableLimit", "Kind" }, new[]{ "RedeemableLimit" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.DiscountMinimumSubtotalConditionVM), global::Pos.Sdk.Protos.DiscountMinimumSubtotalConditionVM.Parser, new[]{ "MinimumSubtotal", "Kind" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.DiscountDayOfWeekConditionVM), global::Pos.Sdk.Protos.DiscountDayOfWeekConditionVM.Parser, new[]{ "DayOfWeek", "Kind" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.DiscountOrderTimeConditionVM), global::Pos.Sdk.Protos.DiscountOrderTimeConditionVM.Parser, new[]{ "StartHour", "StartMinutes", "EndHour", "EndMinutes", "Kind" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.DiscountAndConditionVM), global::Pos.Sdk.Protos.DiscountAndConditionVM.Parser, new[]{ "And", "Kind" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.DiscountOrConditionVM), global::Pos.Sdk.Protos.DiscountOrConditionVM.Parser, new[]{ "Or", "Kind" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.DiscountNotConditionVM), global::Pos.Sdk.Protos.DiscountNotConditionVM.Parser, new[]{ "Not", "Kind" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.DiscountSingleConditionVM), global::Pos.Sdk.Protos.DiscountSingleConditionVM.Parser, new[]{ "Single", "Kind" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.DiscountQualifiedItemsConditionVM), global::Pos.Sdk.Protos.DiscountQualifiedItemsConditionVM.Parser, new[]{ "And", "Kind" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.DiscountDayAndTimeConditionVM), global::Pos.Sdk.Protos.DiscountDayAndTimeConditionVM.Parser, new[]{ "DaysOfWeek", "OrderTimes", "Kind" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.DiscountOrderTypeConditionVM), global::Pos.Sdk.Protos.DiscountOrderTypeConditionVM.Parser, new[]{ "OrderTypeIds", "Kind" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.DiscountLocationInStatesConditionVM), global::Pos.Sdk.Protos.DiscountLocationInStatesConditionVM.Parser, new[]{ "StateCodes", "Kind" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.DiscountConditionVM), global::Pos.Sdk.Protos.DiscountConditionVM.Parser, new[]{ "CartIncludesItem", "CartIncludesDiscount", "MinimumSubtotal", "DayOfWeek", "OrderTime", "And", "Or", "Not", "Single", "CanOfferItem", "CartIncludesCategory", "QualifiedItems", "DayAndTime", "CanOfferCategory", "OrderType", "LocationInStates" }, new[]{ "Condition" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.DiscountOrderScope), global::Pos.Sdk.Protos.DiscountOrderScope.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.DiscountSingleItemScope), global::Pos.Sdk.Protos.DiscountSingleItemScope.Parser, new[]{ "MenuItemIds", "ComboIds", "CategoryIds" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.DiscountMultipleItemScope), global::Pos.Sdk.Protos.DiscountMultipleItemScope.Parser, new[]{ "MaxDiscountedItems", "MenuItemIds", "ComboIds", "CategoryIds" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.DiscountOrderItemScope), global::Pos.Sdk.Protos.DiscountOrderItemScope.Parser, new[]{ "MenuItemIds", "ComboIds", "CategoryIds" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.DiscountScope), global::Pos.Sdk.Protos.DiscountScope.Parser, new[]{ "Order", "SingleItem", "MultipleItems", "OrderItems" }, new[]{ "Scope" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.MenuDiscount), global::Pos.Sdk.Protos.MenuDiscount.Parser, new[]{ "Id", "Name", "BarCode", "Code", "IsCodeRequired", "RequireSingleUseCode", "Type", "PosData", "ShortDescription", "FreeItem", "FixedAmount", "Percentage", "PricerOverride", "ApplyItem", "StartDate", "EndDate", "Mode", "ImageUrl", "DiscountCodes", "Condition", "MaxApplicationsPerOrder", "Scope", "RuleType", "IsActive", "DisplayName" }, new[]{ "DiscountType", "StartDate", "EndDate" }, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
