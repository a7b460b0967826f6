#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace IntegrationProxy.Proto.Kiosk {

  /// <summary>Holder for reflection information generated from ProxyOrderService.proto</summary>
  public static partial class ProxyOrderServiceReflection {

    #region Descriptor
    /// <summary>File descriptor for ProxyOrderService.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The runtime runs the static constructor before this getter's first read, so a caller never
      // sees the field before it is assigned. If that constructor throws, for example on malformed
      // base64 or a descriptor that does not match the type table, each later access fails with a
      // TypeInitializationException instead of returning null. The getter builds nothing itself:
      // every call returns the same instance that was created once.
      get { return descriptor; }
    }
    /// <summary>
    /// The static constructor is the only code shown that writes this field, and it does so exactly
    /// once. Although the field is not readonly, treat it as immutable after type initialization.
    /// The message classes and other descriptors that depend on this file expect one shared
    /// FileDescriptor instance, so the field should not be replaced.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this constructor once per application domain and blocks other threads until
    /// it finishes, so the descriptor is built exactly once even under concurrent first access.
    /// Keep the order of steps as it is: first decode the bytes, then read the four dependency
    /// Descriptor properties, which starts their own type initialization, and only then call
    /// FromGeneratedCode. Do not make the descriptor build lazy or move it elsewhere, because the
    /// message classes expect it to be ready when this type is first touched.
    /// </summary>
    static ProxyOrderServiceReflection() {
      // The string pieces are joined into one base64 text and decoded into the serialized file
      // descriptor bytes that FromGeneratedCode parses. The split into many literals only keeps
      // each source line short; joining the pieces in a different order or dropping one corrupts
      // the data. Convert.FromBase64String throws FormatException on invalid base64 text, and that
      // exception would escape the static constructor. These bytes must describe the same
      // messages, fields and order that the type table below declares.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Chdwcm94eU9yZGVyU2VydmljZS5wcm90bxIHQWN0aW9ucxocZ29vZ2xlL2Fw",
            "aS9hbm5vdGF0aW9ucy5wcm90bxoeZ29vZ2xlL3Byb3RvYnVmL3dyYXBwZXJz",
            "LnByb3RvGhxnb29nbGUvcHJvdG9idWYvc3RydWN0LnByb3RvGh9nb29nbGUv",
            "cHJvdG9idWYvdGltZXN0YW1wLnByb3RvInEKElVwZGF0ZU9yZGVyUmVxdWVz",
            "dBIPCgdvcmRlcklkGAEgASgJEiEKBW9yZGVyGAIgASgLMhIuQWN0aW9ucy5N",
            "ZW51T3JkZXISJwoIcGF5bWVudHMYAyADKAsyFS5BY3Rpb25zLk9yZGVyUGF5",
            "bWVudCIjChBVcGRhdGVPcmRlclJlcGx5Eg8KB29yZGVySWQYASABKAkiZAoU",
            "VmFsaWRhdGVPcmRlclJlcXVlc3QSIQoFb3JkZXIYASABKAsyEi5BY3Rpb25z",
            "Lk1lbnVPcmRlchIpCglkaXNjb3VudHMYAiADKAsyFi5BY3Rpb25zLk9yZGVy",
            "RGlzY291bnQinQEKFVZhbGlkYXRlT3JkZXJSZXNwb25zZRInCgZzdGF0dXMY",
            "ASABKAsyFy5BY3Rpb25zLlJlc3BvbnNlU3RhdHVzEisKDG9yZGVyRGV0YWls",
            "cxgCIAEoCzIVLkFjdGlvbnMuT3JkZXJEZXRhaWxzEi4KCWxpbmVJdGVtcxgD",
            "IAMoCzIbLkFjdGlvbnMuT3JkZXJJdGVtc0xpbmVJdGVtIp0BChJPcmRlckl0",
            "ZW1zTGluZUl0ZW0SEgoKbGluZUl0ZW1JZBgBIAEoCRIOCgZpdGVtSWQYAiAB",
            "KAkSEAoIaXRlbU5hbWUYAyABKAkSKAoFdGF4ZXMYBCADKAsyGS5BY3Rpb25z",
            "Lk9yZGVyVGF4TGluZUl0ZW0SJwoEZmVlcxgFIAMoCzIZLkFjdGlvbnMuT3Jk",
            "ZXJGZWVMaW5lSXRlbSKDAgoRQ2xvc2VPcmRlclJlcXVlc3QSIQoFb3JkZXIY",
            "ASABKAsyEi5BY3Rpb25zLk1lbnVPcmRlchImCgdkZXRhaWxzGAIgASgLMhUu",
            "QWN0aW9ucy5PcmRlckRldGFpbHMSJwoIcGF5bWVudHMYAyADKAsyFS5BY3Rp",
            "b25zLk9yZGVyUGF5bWVudBIpCglkaXNjb3VudHMYBCADKAsyFi5BY3Rpb25z",
            "Lk9yZGVyRGlzY291bnQSEQoJdGlwVGVuZGVyGAUgASgJEhYKDmRpc2NvdW50",
            "VGVuZGVyGAYgASgJEhAKCGRldmljZUlkGAcgASgJEhIKCmRldmljZU5hbWUY",
            "CCABKAki2QEKD0Nsb3NlT3JkZXJSZXBseRIRCglpc1N1Y2Nlc3MYASABKAgS",
            "DwoHb3JkZXJJZBgCIAEoCRInCgZzdGF0dXMYAyABKAsyFy5BY3Rpb25zLlJl",
            "c3BvbnNlU3RhdHVzEh4KA2V0YRgEIAEoCzIRLkFjdGlvbnMuT3JkZXJFdGES",
            "FQoNcG9zT3JkZXJUb2tlbhgFIAEoCRIuCglsaW5lSXRlbXMYBiADKAsyGy5B",
            "Y3Rpb25zLk9yZGVySXRlbXNMaW5lSXRlbRISCgpmaXNjYWxDb2RlGAcgASgJ",
            "Ij4KCE9yZGVyRXRhEjIKDGVzdGltYXRlZEV0YRgBIAEoCzIcLmdvb2dsZS5w",
            "cm90b2J1Zi5TdHJpbmdWYWx1ZSI4ChJEZWxldGVPcmRlclJlcXVlc3QSEQoJ",
            "c2Vzc2lvbmlkGAEgASgJEg8KB29yZGVySWQYAiABKAkiJQoQRGVsZXRlT3Jk",
            "ZXJSZXBseRIRCglpc1N1Y2Nlc3MYASABKAgiuQIKDE9yZGVyUGF5bWVudBIc",
            "ChRwYXltZW50SW50ZWdyYXRpb25JZBgBIAEoCRIRCgl0b3RhbFBhaWQYAiAB",
            "KAUSFQoNdHJhbnNhY3Rpb25JZBgDIAEoCRIfChdwYXltZW50SW50ZWdyYXRp",
            "b25MYWJlbBgEIAEoCRIQCgh0ZW5kZXJJZBgFIAEoCRInCgp0ZW5kZXJJbmZv",
            "GAYgASgLMhMuQWN0aW9ucy5UZW5kZXJJbmZvEhMKC3ByZVRpcFRvdGFsGAcg",
            "ASgFEjoKFnBheW1lbnRUcmFuc2FjdGlvblRpbWUYCSABKAsyGi5nb29nbGUu",
            "cHJvdG9idWYuVGltZXN0YW1wEi4KCXRpcEFtb3VudBgKIAEoCzIbLmdvb2ds",
            "ZS5wcm90b2J1Zi5JbnQzMlZhbHVlSgQICBAJIpwBCgpUZW5kZXJJbmZvEioK",
            "BG51bGwYASABKA4yGi5nb29nbGUucHJvdG9idWYuTnVsbFZhbHVlSAASJQoI",
            "Y2FyZEluZm8YAiABKAsyES5BY3Rpb25zLkNhcmRJbmZvSAASMwoPc3RvcmVk",
            "VmFsdWVJbmZvGAMgASgLMhguQWN0aW9ucy5TdG9yZWRWYWx1ZUluZm9IAEIG",
            "CgRraW5kIkEKD1N0b3JlZFZhbHVlSW5mbxIRCglhY2NvdW50SWQYASABKAkS",
            "GwoTaW50ZWdyYXRpb25NZXRhZGF0YRgCIAEoCSKjBAoIQ2FyZEluZm8SMwoI",
            "Y2FyZFR5cGUYASABKA4yIS5BY3Rpb25zLkNhcmRJbmZvLkNhcmROZXR3b3Jr",
            "VHlwZRIQCghsYXN0Rm91chgCIAEoCRItCgd6aXBDb2RlGAMgASgLMhwuZ29v",
            "Z2xlLnByb3RvYnVmLlN0cmluZ1ZhbHVlEjcKEXByb2Nlc3NvckF1dGhDb2Rl",
            "GAQgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlN0cmluZ1ZhbHVlEjUKD2V4cGly",
            "YXRpb25Nb250aBgFIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1",
            "ZRI0Cg5leHBpcmF0aW9uWWVhchgGIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5T",
            "dHJpbmdWYWx1ZRI2ChBtYXNrZWRDYXJkTnVtYmVyGAcgASgLMhwuZ29vZ2xl",
            "LnByb3RvYnVmLlN0cmluZ1ZhbHVlEjUKEGF2YWlsYWJsZUJhbGFuY2UYCCAB",
            "KAsyGy5nb29nbGUucHJvdG9idWYuSW50MzJWYWx1ZSKLAQoPQ2FyZE5ldHdv",
            "cmtUeXBlEgsKB1VOS05PV04QABIICgRWSVNBEAESDgoKTUFTVEVSQ0FSRBAC",
            "EhQKEEFNRVJJQ0FOX0VYUFJFU1MQAxIMCghESVNDT1ZFUhAEEg8KC0RJTkVS",
            "U19DTFVCEAUSBwoDSkNCEAYSEwoPQ0hJTkFfVU5JT05fUEFZEAciTwoQT3Jk",
            "ZXJUYXhMaW5lSXRlbRINCgVsYWJlbBgBIAEoCRIOCgZhbW91bnQYAiABKAUS",
            "DQoFdGF4SWQYAyABKAkSDQoFdG90YWwYBCABKAUiQAoQT3JkZXJGZWVMaW5l",
            "SXRlbRINCgVsYWJlbBgBIAEoCRIOCgZhbW91bnQYAiABKAUSDQoFZmVlSWQY",
            "AyABKAki0AEKDE9yZGVyRGV0YWlscxIPCgdvcmRlcklkGAEgASgJEhAKCHN1",
            "YnRvdGFsGAIgASgFEgsKA3RheBgDIAEoBRINCgV0b3RhbBgEIAEoBRILCgN0",
            "aXAYBSABKAUSEAoIZGlzY291bnQYBiABKAUSDwoHcmV3YXJkcxgHIAEoBRIo",
            "CgV0YXhlcxgIIAMoCzIZLkFjdGlvbnMuT3JkZXJUYXhMaW5lSXRlbRInCgRm",
            "ZWVzGAkgAygLMhkuQWN0aW9ucy5PcmRlckZlZUxpbmVJdGVtIiAKD0Rpc2Nv",
            "dW50UG9zRGF0YRINCgV2YWx1ZRgBIAEoCSKmAgoNT3JkZXJEaXNjb3VudBIS",
            "CgpkaXNjb3VudElkGAEgASgJEg4KBGZsYXQYAiABKAVIABIQCgZwb2ludHMY",
            "AyABKAVIABIRCgdwZXJjZW50GAQgASgFSAASDAoEbmFtZRgFIAEoCRIbChNp",
            "bnRlZ3JhdGlvbk1ldGFkYXRhGAYgASgJEjEKBWxldmVsGAcgASgOMiIuQWN0",
            "aW9ucy5PcmRlckRpc2NvdW50LlJld2FyZExldmVsEikKB3Bvc0RhdGEYCCAB",
            "KAsyGC5BY3Rpb25zLkRpc2NvdW50UG9zRGF0YRIWCg5kaXNjb3VudEFtb3Vu",
            "dBgJIAEoASIiCgtSZXdhcmRMZXZlbBIJCgVPUkRFUhAAEggKBElURU0QAUIH",
            "CgV2YWx1ZSLlAQoNT3JkZXJJZGVudGl0eRIMCgRuYW1lGAEgASgJEg0KBWVt",
            "YWlsGAIgASgJEg0KBXBob25lGAMgASgJEhIKCm9yZGVyVG9rZW4YBCABKAkS",
            "EQoJdGFibGVUZW50GAUgASgJEhUKDW9yZGVySWRQcmVmaXgYBiABKAkSIQoZ",
            "b3JkZXJEdWVUaW1lT2Zmc2V0TWludXRlcxgHIAEoCRIXCg9jYXJkUGF5bWVu",
            "dFVzZWQYCCABKAgSLgoIZnVsbE5hbWUYCSABKAsyHC5nb29nbGUucHJvdG9i",
            "dWYuU3RyaW5nVmFsdWUiogIKCU1lbnVPcmRlchIbChNleHRlcm5hbE9yZGVy",
            "VHlwZUlkGAEgASgJEiEKBWl0ZW1zGAIgAygLMhIuQWN0aW9ucy5PcmRlckl0",
            "ZW0SLQoNb3JkZXJJZGVudGl0eRgDIAEoCzIWLkFjdGlvbnMuT3JkZXJJZGVu",
            "dGl0eRIRCglzZXNzaW9uSWQYBCABKAkSHgoWZXh0ZXJuYWxPcmRlclR5cGVM",
            "YWJlbBgFIAEoCRInCgdyZXdhcmRzGAYgAygLMhYuQWN0aW9ucy5Mb3lhbHR5",
            "UmV3YXJkEhwKFGRlZmF1bHRQYXltZW50VGVuZGVyGAcgASgJEiwKBmNvbWJv",
            "cxgIIAMoCzIcLkFjdGlvbnMuT3JkZXJDb21ib1NlbGVjdGlvbiKfAgoJT3Jk",
            "ZXJJdGVtEhIKCm1lbnVJdGVtSWQYASABKAkSEAoIcXVhbnRpdHkYAiABKAUS",
            "KAoJbW9kaWZpZXJzGAMgAygLMhUuQWN0aW9ucy5JdGVtTW9kaWZpZXISEgoK",
            "Y2F0ZWdvcnlJZBgEIAEoCRIUCgxjYXRlZ29yeU5hbWUYBSABKAkSHgoWdHJh",
            "bnNmb3JtUnVsZXNNZXRhZGF0YRgGIAEoCRIMCgRuYW1lGAcgASgJEhYKDnNw",
            "ZWNpYWxSZXF1ZXN0GAggASgJEikKCWRpc2NvdW50cxgJIAMoCzIWLkFjdGlv",
            "bnMuT3JkZXJEaXNjb3VudBIPCgdwb3NEYXRhGAogASgJEhYKDmZpbmFsSXRl",
            "bVByaWNlGAsgASgFIlYKElByb2R1Y3RDaG9pY2VHcm91cBIXCg9tb2RpZmll",
            "ckdyb3VwSWQYASABKAkSJwoHY2hvaWNlcxgCIAMoCzIWLkFjdGlvbnMuUHJv",
            "ZHVjdENob2ljZSKTAQoNUHJvZHVjdENob2ljZRISCgptb2RpZmllcklkGAEg",
            "ASgJEhAKCHF1YW50aXR5GAIgASgFEjEKDGNob2ljZUdyb3VwcxgDIAMoCzIb",
            "LkFjdGlvbnMuUHJvZHVjdENob2ljZUdyb3VwEikKCWRpc2NvdW50cxgJIAMo",
            "CzIWLkFjdGlvbnMuT3JkZXJEaXNjb3VudCL4AQoMSXRlbU1vZGlmaWVyEhYK",
            "Cm1lbnVJdGVtSWQYASABKAlCAhgBEhIKCm1vZGlmaWVySWQYBSABKAkSFQoN",
            "b3B0aW9uR3JvdXBJZBgCIAEoCRIQCghxdWFudGl0eRgDIAEoBRIoCgltb2Rp",
            "ZmllcnMYBCADKAsyFS5BY3Rpb25zLkl0ZW1Nb2RpZmllchIeChZ0cmFuc2Zv",
            "cm1SdWxlc01ldGFkYXRhGAYgASgJEg8KB3Bvc0RhdGEYByABKAkSOAoVbW9k",
            "aWZpZXJDb2RlU2VsZWN0aW9uGAggASgLMhkuQWN0aW9ucy5JdGVtTW9kaWZp",
            "ZXJDb2RlInMKEEl0ZW1Nb2RpZmllckNvZGUSFgoObW9kaWZpZXJDb2RlSWQY",
            "ASABKAkSGAoQbW9kaWZpZXJDb2RlTmFtZRgCIAEoCRIPCgdwb3NEYXRhGAMg",
            "ASgJEhwKFG1vZGlmaWVyQ29kZUJlaGF2aW9yGAQgASgFIoMBCg5SZXNwb25z",
            "ZVN0YXR1cxIRCgdzdWNjZXNzGAEgASgISAASEQoHZmFpbHVyZRgCIAEoCEgA",
            "Eg8KB21lc3NhZ2UYAyABKAkSGAoQbG9jYWxpemF0aW9uX2tleRgEIAEoCRIS",
            "CgplcnJvcl9jb2RlGAUgASgFQgwKClN0YXR1c1R5cGUiTgoNRXJyb3JSZXNw",
            "b25zZRIPCgdtZXNzYWdlGAEgASgJEhgKEGxvY2FsaXphdGlvbl9rZXkYAiAB",
            "KAkSEgoKZXJyb3JfY29kZRgDIAEoBSIqCg9SZWRlZW1hYmxlUG9pbnQSFwoP",
            "ZGlzY291bnRBcHBsaWVkGAEgASgJIiwKEVJlZGVlbWFibGVCYWxhbmNlEhcK",
            "D2Rpc2NvdW50QXBwbGllZBgBIAEoCSINCgtFYXJuZWRQb2ludCIPCg1FYXJu",
            "ZWRCYWxhbmNlIpsCCg1Mb3lhbHR5UmV3YXJkEjQKEHJlZGVlbWFibGVfcG9p",
            "bnQYASABKAsyGC5BY3Rpb25zLlJlZGVlbWFibGVQb2ludEgAEjgKEnJlZGVl",
            "bWFibGVfYmFsYW5jZRgCIAEoCzIaLkFjdGlvbnMuUmVkZWVtYWJsZUJhbGFu",
            "Y2VIABIsCgxlYXJuZWRfcG9pbnQYAyABKAsyFC5BY3Rpb25zLkVhcm5lZFBv",
            "aW50SAASMAoOZWFybmVkX2JhbGFuY2UYBCABKAsyFi5BY3Rpb25zLkVhcm5l",
            "ZEJhbGFuY2VIABIMCgRuYW1lGAUgASgJEg0KBXZhbHVlGAYgASgJEhMKC2V4",
            "dGVybmFsX2lkGAcgASgJQggKBnJld2FyZCIWChRHZXRPcGVuT3JkZXJzUmVx",
            "dWVzdCKKAQoJT3Blbk9yZGVyEisKDG9yZGVyRGV0YWlscxgBIAEoCzIVLkFj",
            "dGlvbnMuT3JkZXJEZXRhaWxzEi0KDW9yZGVySWRlbnRpdHkYAiABKAsyFi5B",
            "Y3Rpb25zLk9yZGVySWRlbnRpdHkSIQoFaXRlbXMYAyADKAsyEi5BY3Rpb25z",
            "Lk9yZGVySXRlbSI4ChJHZXRPcGVuT3JkZXJzUmVwbHkSIgoGb3JkZXJzGAEg",
            "AygLMhIuQWN0aW9ucy5PcGVuT3JkZXIiowIKE09yZGVyQ29tYm9TZWxlY3Rp",
            "b24SDwoHY29tYm9JZBgBIAEoCRIQCghxdWFudGl0eRgCIAEoBRI5Cgpjb21w",
            "b25lbnRzGAMgAygLMiUuQWN0aW9ucy5PcmRlckNvbWJvQ29tcG9uZW50U2Vs",
            "ZWN0aW9uEhIKCmNhdGVnb3J5SWQYBCABKAkSFAoMY2F0ZWdvcnlOYW1lGAUg",
            "ASgJEj8KDHJld2FyZFNvdXJjZRgGIAEoCzIpLkFjdGlvbnMuT3JkZXJJdGVt",
            "UmV3YXJkU291cmNlSW5mb3JtYXRpb24SDAoEbmFtZRgHIAEoCRIVCg1pdGVt",
            "U2Vzc2lvbklkGAggASgJEg0KBXBvc0lkGAkgASgJEg8KB3Bvc0RhdGEYCiAB",
            "KAkikQEKHE9yZGVyQ29tYm9Db21wb25lbnRTZWxlY3Rpb24SGAoQY29tYm9D",
            "b21wb25lbnRJZBgBIAEoCRIpCg1pdGVtU2VsZWN0aW9uGAIgASgLMhIuQWN0",
            "aW9ucy5PcmRlckl0ZW0SDAoEbmFtZRgDIAEoCRINCgVwb3NJZBgEIAEoCRIP",
            "Cgdwb3NEYXRhGAUgASgJIlIKIE9yZGVySXRlbVJld2FyZFNvdXJjZUluZm9y",
            "bWF0aW9uEi4KCHJld2FyZElkGAEgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlN0",
            "cmluZ1ZhbHVlIisKFUdldENhcmREZXRhaWxzUmVxdWVzdBISCgpjYXJkTnVt",
            "YmVyGAEgASgJIq4BChNHZXRDYXJkRGV0YWlsc1JlcGx5Eg4KBmNhcmRJZBgB",
            "IAEoCRIUCgxjdXN0b21lck5hbWUYAiABKAkSEgoKY2FyZE51bWJlchgDIAEo",
            "CRISCgpjdXN0b21lcklkGAQgASgJEhQKDHRvdGFsQmFsYW5jZRgFIAEoBRIZ",
            "ChFUb3RhbEdhbWVzQmFsYW5jZRgGIAEoBRIYChBUb3RhbFRpbWVCYWxhbmNl",
            "GAcgASgFInUKE0FjdGl2YXRlQ2FyZFJlcXVlc3QSEgoKY2FyZE51bWJlchgB",
            "IAEoCRIhCgVpdGVtcxgCIAMoCzISLkFjdGlvbnMuT3JkZXJJdGVtEicKCHBh",
            "eW1lbnRzGAMgAygLMhUuQWN0aW9ucy5PcmRlclBheW1lbnQiXwoUQWN0aXZh",
            "dGVDYXJkUmVzcG9uc2USFAoMdHJhbnNjdGlvbklkGAEgASgJEjEKC2NhcmRE",
            "ZXRhaWxzGAIgASgLMhwuQWN0aW9ucy5HZXRDYXJkRGV0YWlsc1JlcGx5MpYF",
            "ChFQcm94eU9yZGVyU2VydmljZRJuCg1WYWxpZGF0ZU9yZGVyEh0uQWN0aW9u",
            "cy5WYWxpZGF0ZU9yZGVyUmVxdWVzdBoeLkFjdGlvbnMuVmFsaWRhdGVPcmRl",
            "clJlc3BvbnNlIh6C0+STAhgiEy9hcGkvb3JkZXIvdmFsaWRhdGU6ASoSXwoK",
            "Q2xvc2VPcmRlchIaLkFjdGlvbnMuQ2xvc2VPcmRlclJlcXVlc3QaGC5BY3Rp",
            "b25zLkNsb3NlT3JkZXJSZXBseSIbgtPkkwIVIhAvYXBpL29yZGVyL2Nsb3Nl",
            "OgEqEmMKC1VwZGF0ZU9yZGVyEhsuQWN0aW9ucy5VcGRhdGVPcmRlclJlcXVl",
            "c3QaGS5BY3Rpb25zLlVwZGF0ZU9yZGVyUmVwbHkiHILT5JMCFiIRL2FwaS9v",
            "cmRlci91cGRhdGU6ASoSZwoNR2V0T3Blbk9yZGVycxIdLkFjdGlvbnMuR2V0",
            "T3Blbk9yZGVyc1JlcXVlc3QaGy5BY3Rpb25zLkdldE9wZW5PcmRlcnNSZXBs",
            "eSIagtPkkwIUIg8vYXBpL29yZGVyL29wZW46ASoScAoMQWN0aXZhdGVDYXJk",
            "EhwuQWN0aW9ucy5BY3RpdmF0ZUNhcmRSZXF1ZXN0Gh0uQWN0aW9ucy5BY3Rp",
            "dmF0ZUNhcmRSZXNwb25zZSIjgtPkkwIdIhgvYXBpL29yZGVyL2FjdGl2YXRl",
            "LWNhcmQ6ASoScAoOR2V0Q2FyZERldGFpbHMSHi5BY3Rpb25zLkdldENhcmRE",
            "ZXRhaWxzUmVxdWVzdBocLkFjdGlvbnMuR2V0Q2FyZERldGFpbHNSZXBseSIg",
            "gtPkkwIaIhUvYXBpL29yZGVyL2NhcmRkZXRhaWw6ASpCH6oCHEludGVncmF0",
            "aW9uUHJveHkuUHJvdG8uS2lvc2tiBnByb3RvMw=="));
      // FromGeneratedCode parses the bytes and resolves imported types against the dependency
      // array, which here holds the HTTP annotations, wrappers, struct and timestamp descriptors.
      // That array has to match the imports recorded in the bytes. The outer GeneratedClrTypeInfo
      // passes null for file-level enums and extensions and lists one entry per message, in the
      // order of the messages in the descriptor. In each entry, the property names follow field
      // order. The second array names oneofs: Kind in TenderInfo, Value in OrderDiscount,
      // StatusType in ResponseStatus and Reward in LoyaltyReward. The third array lists nested
      // enums, such as CardNetworkType in CardInfo and RewardLevel in OrderDiscount. EarnedPoint,
      // EarnedBalance and GetOpenOrdersRequest pass null property names, so they have no fields.
      // Reordering, renaming or dropping any entry breaks the mapping at startup.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Api.AnnotationsReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.StructReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.UpdateOrderRequest), global::IntegrationProxy.Proto.Kiosk.UpdateOrderRequest.Parser, new[]{ "OrderId", "Order", "Payments" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.UpdateOrderReply), global::IntegrationProxy.Proto.Kiosk.UpdateOrderReply.Parser, new[]{ "OrderId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.ValidateOrderRequest), global::IntegrationProxy.Proto.Kiosk.ValidateOrderRequest.Parser, new[]{ "Order", "Discounts" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.ValidateOrderResponse), global::IntegrationProxy.Proto.Kiosk.ValidateOrderResponse.Parser, new[]{ "Status", "OrderDetails", "LineItems" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.OrderItemsLineItem), global::IntegrationProxy.Proto.Kiosk.OrderItemsLineItem.Parser, new[]{ "LineItemId", "ItemId", "ItemName", "Taxes", "Fees" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.CloseOrderRequest), global::IntegrationProxy.Proto.Kiosk.CloseOrderRequest.Parser, new[]{ "Order", "Details", "Payments", "Discounts", "TipTender", "DiscountTender", "DeviceId", "DeviceName" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.CloseOrderReply), global::IntegrationProxy.Proto.Kiosk.CloseOrderReply.Parser, new[]{ "IsSuccess", "OrderId", "Status", "Eta", "PosOrderToken", "LineItems", "FiscalCode" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.OrderEta), global::IntegrationProxy.Proto.Kiosk.OrderEta.Parser, new[]{ "EstimatedEta" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.DeleteOrderRequest), global::IntegrationProxy.Proto.Kiosk.DeleteOrderRequest.Parser, new[]{ "Sessionid", "OrderId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.DeleteOrderReply), global::IntegrationProxy.Proto.Kiosk.DeleteOrderReply.Parser, new[]{ "IsSuccess" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.OrderPayment), global::IntegrationProxy.Proto.Kiosk.OrderPayment.Parser, new[]{ "PaymentIntegrationId", "TotalPaid", "TransactionId", "PaymentIntegrationLabel", "TenderId", "TenderInfo", "PreTipTotal", "PaymentTransactionTime", "TipAmount" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.TenderInfo), global::IntegrationProxy.Proto.Kiosk.TenderInfo.Parser, new[]{ "Null", "CardInfo", "StoredValueInfo" }, new[]{ "Kind" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.StoredValueInfo), global::IntegrationProxy.Proto.Kiosk.StoredValueInfo.Parser, new[]{ "AccountId", "IntegrationMetadata" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.CardInfo), global::IntegrationProxy.Proto.Kiosk.CardInfo.Parser, new[]{ "CardType", "LastFour", "ZipCode", "ProcessorAuthCode", "ExpirationMonth", "ExpirationYear", "MaskedCardNumber", "AvailableBalance" }, null, new[]{ typeof(global::IntegrationProxy.Proto.Kiosk.CardInfo.Types.CardNetworkType) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.OrderTaxLineItem), global::IntegrationProxy.Proto.Kiosk.OrderTaxLineItem.Parser, new[]{ "Label", "Amount", "TaxId", "Total" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.OrderFeeLineItem), global::IntegrationProxy.Proto.Kiosk.OrderFeeLineItem.Parser, new[]{ "Label", "Amount", "FeeId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.OrderDetails), global::IntegrationProxy.Proto.Kiosk.OrderDetails.Parser, new[]{ "OrderId", "Subtotal", "Tax", "Total", "Tip", "Discount", "Rewards", "Taxes", "Fees" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.DiscountPosData), global::IntegrationProxy.Proto.Kiosk.DiscountPosData.Parser, new[]{ "Value" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.OrderDiscount), global::IntegrationProxy.Proto.Kiosk.OrderDiscount.Parser, new[]{ "DiscountId", "Flat", "Points", "Percent", "Name", "IntegrationMetadata", "Level", "PosData", "DiscountAmount" }, new[]{ "Value" }, new[]{ typeof(global::IntegrationProxy.Proto.Kiosk.OrderDiscount.Types.RewardLevel) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.OrderIdentity), global::IntegrationProxy.Proto.Kiosk.OrderIdentity.Parser, new[]{ "Name", "Email", "Phone", "OrderToken", "TableTent", "OrderIdPrefix", "OrderDueTimeOffsetMinutes", "CardPaymentUsed", "FullName" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.MenuOrder), global::IntegrationProxy.Proto.Kiosk.MenuOrder.Parser, new[]{ "ExternalOrderTypeId", "Items", "OrderIdentity", "SessionId", "ExternalOrderTypeLabel", "Rewards", "DefaultPaymentTender", "Combos" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.OrderItem), global::IntegrationProxy.Proto.Kiosk.OrderItem.Parser, new[]{ "MenuItemId", "Quantity", "Modifiers", "CategoryId", "CategoryName", "TransformRulesMetadata", "Name", "SpecialRequest", "Discounts", "PosData", "FinalItemPrice" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.ProductChoiceGroup), global::IntegrationProxy.Proto.Kiosk.ProductChoiceGroup.Parser, new[]{ "ModifierGroupId", "Choices" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.ProductChoice), global::IntegrationProxy.Proto.Kiosk.ProductChoice.Parser, new[]{ "ModifierId", "Quantity", "ChoiceGroups", "Discounts" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.ItemModifier), global::IntegrationProxy.Proto.Kiosk.ItemModifier.Parser, new[]{ "MenuItemId", "ModifierId", "OptionGroupId", "Quantity", "Modifiers", "TransformRulesMetadata", "PosData", "ModifierCodeSelection" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.ItemModifierCode), global::IntegrationProxy.Proto.Kiosk.ItemModifierCode.Parser, new[]{ "ModifierCodeId", "ModifierCodeName", "PosData", "ModifierCodeBehavior" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.ResponseStatus), global::IntegrationProxy.Proto.Kiosk.ResponseStatus.Parser, new[]{ "Success", "Failure", "Message", "LocalizationKey", "ErrorCode" }, new[]{ "StatusType" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.ErrorResponse), global::IntegrationProxy.Proto.Kiosk.ErrorResponse.Parser, new[]{ "Message", "LocalizationKey", "ErrorCode" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.RedeemablePoint), global::IntegrationProxy.Proto.Kiosk.RedeemablePoint.Parser, new[]{ "DiscountApplied" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.RedeemableBalance), global::IntegrationProxy.Proto.Kiosk.RedeemableBalance.Parser, new[]{ "DiscountApplied" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.EarnedPoint), global::IntegrationProxy.Proto.Kiosk.EarnedPoint.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.EarnedBalance), global::IntegrationProxy.Proto.Kiosk.EarnedBalance.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.LoyaltyReward), global::IntegrationProxy.Proto.Kiosk.LoyaltyReward.Parser, new[]{ "RedeemablePoint", "RedeemableBalance", "EarnedPoint", "EarnedBalance", "Name", "Value", "ExternalId" }, new[]{ "Reward" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.GetOpenOrdersRequest), global::IntegrationProxy.Proto.Kiosk.GetOpenOrdersRequest.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.OpenOrder), global::IntegrationProxy.Proto.Kiosk.OpenOrder.Parser, new[]{ "OrderDetails", "OrderIdentity", "Items" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.GetOpenOrdersReply), global::IntegrationProxy.Proto.Kiosk.GetOpenOrdersReply.Parser, new[]{ "Orders" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.OrderComboSelection), global::IntegrationProxy.Proto.Kiosk.OrderComboSelection.Parser, new[]{ "ComboId", "Quantity", "Components", "CategoryId", "CategoryName", "RewardSource", "Name", "ItemSessionId", "PosId", "PosData" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.OrderComboComponentSelection), global::IntegrationProxy.Proto.Kiosk.OrderComboComponentSelection.Parser, new[]{ "ComboComponentId", "ItemSelection", "Name", "PosId", "PosData" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.OrderItemRewardSourceInformation), global::IntegrationProxy.Proto.Kiosk.OrderItemRewardSourceInformation.Parser, new[]{ "RewardId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.GetCardDetailsRequest), global::IntegrationProxy.Proto.Kiosk.GetCardDetailsRequest.Parser, new[]{ "CardNumber" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.GetCardDetailsReply), global::IntegrationProxy.Proto.Kiosk.GetCardDetailsReply.Parser, new[]{ "CardId", "CustomerName", "CardNumber", "CustomerId", "TotalBalance", "TotalGamesBalance", "TotalTimeBalance" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.ActivateCardRequest), global::IntegrationProxy.Proto.Kiosk.ActivateCardRequest.Parser, new[]{ "CardNumber", "Items", "Payments" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IntegrationProxy.Proto.Kiosk.ActivateCardResponse), global::IntegrationProxy.Proto.Kiosk.ActivateCardResponse.Parser, new[]{ "TransctionId", "CardDetails" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
