/*
 * Sets up protobuf reflection metadata for a menu-integration service schema and defines
 * IntegrationManifestRequest, a message with no declared fields. The reflection class's static
 * constructor decodes embedded descriptor bytes, resolves them against ten imported file
 * descriptors, and binds each message to its CLR type, parser and property names.
 * IntegrationManifestRequest finds its own descriptor by position (MessageTypes[0]), so it relies
 * on the order of the type-info entries built there. The message itself stores only an
 * unknown-field set. Parsing, merging, equality, hashing, sizing and writing all operate on that
 * set alone, with the stream-based entry points routing into the buffer-based IBufferMessage
 * methods.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pos.Sdk.Protos {

  /// <summary>Holder for reflection information generated from Protos/posMenuIntegrationService.proto</summary>
public static class PosMenuIntegrationServiceReflection {

    #region Descriptor
    /// <summary>File descriptor for Protos/posMenuIntegrationService.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Static constructors run before any static member is first read, so this getter never
      // returns the field before the constructor below has assigned it; if that constructor
      // throws, access fails with a TypeInitializationException instead.
      get { return descriptor; }
    }
    /// <summary>
    /// Written only once, in the static constructor, and read through Descriptor afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The CLR runs this once per type, under its own type-initialization lock, so concurrent first
    /// callers all see the same descriptor. Reading each dependency's Descriptor property in the
    /// call below triggers those classes' static constructors first, so imported files are built
    /// before this one.
    /// </summary>
    static PosMenuIntegrationServiceReflection() {
      // The concatenated chunks form one base64 text whose decoded bytes are the serialized file
      // descriptor; malformed text would throw FormatException here, surfacing as a
      // type-initialization failure for this class.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiZQcm90b3MvcG9zTWVudUludGVncmF0aW9uU2VydmljZS5wcm90bxocZ29v",
            "Z2xlL3Byb3RvYnVmL3N0cnVjdC5wcm90bxojUHJvdG9zL2dvb2dsZS9hcGkv",
            "YW5ub3RhdGlvbnMucHJvdG8aFVByb3Rvcy9sb2NhdGlvbi5wcm90bxoQUHJv",
            "dG9zL3Bvcy5wcm90bxoRUHJvdG9zL21lbnUucHJvdG8aGFByb3Rvcy9jb25j",
            "ZXNzaW9ucy5wcm90bxoVUHJvdG9zL21hbmlmZXN0LnByb3RvGhRQcm90b3Mv",
            "dXBzZWxscy5wcm90bxoWUHJvdG9zL2Rpc2NvdW50cy5wcm90bxofZ29vZ2xl",
            "L3Byb3RvYnVmL3RpbWVzdGFtcC5wcm90byIcChpJbnRlZ3JhdGlvbk1hbmlm",
            "ZXN0UmVxdWVzdCJNChZHZXRIZWFsdGhTdGF0dXNSZXF1ZXN0EjMKFHBvc0lu",
            "dGVncmF0aW9uQ29uZmlnGAEgASgLMhUuUG9zSW50ZWdyYXRpb25Db25maWci",
            "OAoXR2V0SGVhbHRoU3RhdHVzUmVzcG9uc2USHQoGc3RhdHVzGAEgASgOMg0u",
            "SGVhbHRoU3RhdHVzIkkKEkludGVncmF0aW9uUmVxdWVzdBIzChRwb3NJbnRl",
            "Z3JhdGlvbkNvbmZpZxgBIAEoCzIVLlBvc0ludGVncmF0aW9uQ29uZmlnImUK",
            "GE1lbnVGb3JDb25jZXNzaW9uUmVxdWVzdBIzChRwb3NJbnRlZ3JhdGlvbkNv",
            "bmZpZxgBIAEoCzIVLlBvc0ludGVncmF0aW9uQ29uZmlnEhQKDGNvbmNlc3Np",
            "b25JZBgCIAEoCSIaChhTdWJzY3JpYmVUb1dlYmhvb2tzUmVwbHkiHAoaVW5z",
            "dWJzY3JpYmVUb1dlYmhvb2tzUmVwbHkiUAobR2V0TG9jYXRpb25JbmZvcm1h",
            "dGlvblJlcGx5EjEKE2xvY2F0aW9uSW5mb3JtYXRpb24YASABKAsyFC5Mb2Nh",
            "dGlvbkluZm9ybWF0aW9uIjoKE0dldENvbmNlc3Npb25zUmVwbHkSIwoLY29u",
            "Y2Vzc2lvbnMYASADKAsyDi5Qb3NDb25jZXNzaW9uIkYKGUdldENvbmNlc3Np",
            "b25EZXRhaWxzUmVwbHkSKQoKY29uY2Vzc2lvbhgBIAEoCzIVLlBvc0NvbmNl",
            "c3Npb25EZXRhaWxzIiQKDkdldEl0ZW04NlJlcGx5EhIKCml0ZW04Nkxpc3QY",
            "ASADKAkilQEKEkdldE9yZGVyVHlwZXNSZXBseRIhCgpvcmRlclR5cGVzGAEg",
            "AygLMg0uUG9zT3JkZXJUeXBlEicKDW9yZGVyQ2hhbm5lbHMYAiADKAsyEC5Q",
            "b3NPcmRlckNoYW5uZWwSMwoTbWVudUl0ZW1EZWZpbml0aW9ucxgDIAMoCzIW",
            "LlBvc01lbnVJdGVtRGVmaW5pdGlvbiIyCg9HZXRUZW5kZXJzUmVwbHkSHwoH",
            "dGVuZGVycxgBIAEoCzIOLlRlbmRlck9wdGlvbnMiNQoRR2V0RGlzY291bnRz",
            "UmVwbHkSIAoJZGlzY291bnRzGAEgAygLMg0uTWVudURpc2NvdW50Ij0KFEdl",
            "dEN1c3RvbUZpZWxkc1JlcGx5EiUKDGN1c3RvbUZpZWxkcxgBIAMoCzIPLlBv",
            "c0N1c3RvbUZpZWxkIkQKF0NoZWNrQ29uZmlndXJhdGlvblJlcGx5Eg8KB2lz",
            "VmFsaWQYASABKAgSGAoQdmFsaWRhdGlvbkVycm9ycxgCIAMoCSJUCh1HZXRV",
            "cHNlbGxDb25maWd1cmF0aW9uUmVxdWVzdBIzChRwb3NJbnRlZ3JhdGlvbkNv",
            "bmZpZxgBIAEoCzIVLlBvc0ludGVncmF0aW9uQ29uZmlnIkMKG0dldFVwc2Vs",
            "bENvbmZpZ3VyYXRpb25SZXBseRIkCgZjb25maWcYASABKAsyFC5VcHNlbGxD",
            "b25maWd1cmF0aW9uIrcBChJHZXRMb2dGaWxlc1JlcXVlc3QSMwoUcG9zSW50",
            "ZWdyYXRpb25Db25maWcYASABKAsyFS5Qb3NJbnRlZ3JhdGlvbkNvbmZpZxIt",
            "CglzdGFydERhdGUYAiABKAsyGi5nb29nbGUucHJvdG9idWYuVGltZXN0YW1w",
            "EisKB2VuZERhdGUYAyABKAsyGi5nb29nbGUucHJvdG9idWYuVGltZXN0YW1w",
            "EhAKCG1heENvdW50GAQgASgFIjcKEEdldExvZ0ZpbGVzUmVwbHkSIwoIbG9n",
            "RmlsZXMYASADKAsyES5Mb2dGaWxlUmVmZXJlbmNlImEKEExvZ0ZpbGVSZWZl",
            "cmVuY2USCgoCaWQYASABKAkSDAoEbmFtZRgCIAEoCRIzCg9sYXN0VXBkYXRl",
            "ZFRpbWUYAyABKAsyGi5nb29nbGUucHJvdG9idWYuVGltZXN0YW1wIlQKEUdl",
            "dExvZ0ZpbGVSZXF1ZXN0EjMKFHBvc0ludGVncmF0aW9uQ29uZmlnGAEgASgL",
            "MhUuUG9zSW50ZWdyYXRpb25Db25maWcSCgoCaWQYAiABKAkiKQoPR2V0TG9n",
            "RmlsZVJlcGx5EhYKBGZpbGUYASABKAsyCC5SYXdGaWxlIksKCVBvc0Rldmlj",
            "ZRIKCgJpZBgBIAEoCRIMCgRuYW1lGAIgASgJEhAKCHNlcmlhbE5vGAMgASgJ",
            "EhIKCmRldmljZVR5cGUYBCABKAkiVQoPR2V0RGV2aWNlc1JlcGx5EiIKDnBh",
            "eW1lbnREZXZpY2VzGAEgAygLMgouUG9zRGV2aWNlEh4KCnBvc0RldmljZXMY",
            "AiADKAsyCi5Qb3NEZXZpY2UiGQoXR2V0U2VydmljZUhlYWx0aFJlcXVlc3Qi",
            "MQoYR2V0U2VydmljZUhlYWx0aFJlc3BvbnNlEhUKDXNlcnZpY2VIZWFsdGgY",
            "ASABKAkqKgoMSGVhbHRoU3RhdHVzEg0KCVVOSEVBTFRIWRAAEgsKB0hFQUxU",
            "SFkQATL6EQoZUG9zTWVudUludGVncmF0aW9uU2VydmljZRJwChZHZXRMb2Nh",
            "dGlvbkluZm9ybWF0aW9uEhMuSW50ZWdyYXRpb25SZXF1ZXN0GhwuR2V0TG9j",
            "YXRpb25JbmZvcm1hdGlvblJlcGx5IiOC0+STAh0iGC92MS9jb25maWcvbG9j",
            "YXRpb24taW5mbzoBKhJeCg5HZXRDb25jZXNzaW9ucxITLkludGVncmF0aW9u",
            "UmVxdWVzdBoULkdldENvbmNlc3Npb25zUmVwbHkiIYLT5JMCGyIWL3YxL2Nv",
            "bmZpZy9jb25jZXNzaW9uczoBKhJAChRHZXRNZW51Rm9yQ29uY2Vzc2lvbhIZ",
            "Lk1lbnVGb3JDb25jZXNzaW9uUmVxdWVzdBoNLkdldE1lbnVSZXBseRJNChRH",
            "ZXRDb25jZXNzaW9uRGV0YWlscxIZLk1lbnVGb3JDb25jZXNzaW9uUmVxdWVz",
            "dBoaLkdldENvbmNlc3Npb25EZXRhaWxzUmVwbHkSXwogR2V0SW50ZWdyYXRp",
            "b25TcGVjaWZpY0NvbmZpZ0luZm8SEy5JbnRlZ3JhdGlvblJlcXVlc3QaJi5H",
            "ZXRJbnRlZ3JhdGlvblNwZWNpZmljQ29uZmlnSW5mb1JlcGx5EkkKB0dldE1l",
            "bnUSEy5JbnRlZ3JhdGlvblJlcXVlc3QaDS5HZXRNZW51UmVwbHkiGoLT5JMC",
            "FCIPL3YxL2NvbmZpZy9tZW51OgEqEmcKE0dldExpZ2h0TWVudUNhdGFsb2cS",
            "Ey5JbnRlZ3JhdGlvblJlcXVlc3QaGS5HZXRMaWdodE1lbnVDYXRhbG9nUmVw",
            "bHkiIILT5JMCGiIVL3YxL2NvbmZpZy9tZW51L2xpZ2h0OgEqElMKCkdldE1l",
            "bnVSYXcSEy5JbnRlZ3JhdGlvblJlcXVlc3QaEC5HZXRNZW51UmF3UmVwbHki",
            "HoLT5JMCGCITL3YxL2NvbmZpZy9tZW51LXJhdzoBKhJkChJHZXRGaWx0ZXJl",
            "ZE1lbnVSYXcSEy5JbnRlZ3JhdGlvblJlcXVlc3QaEC5HZXRNZW51UmF3UmVw",
            "bHkiJ4LT5JMCISIcL3YxL2NvbmZpZy9maWx0ZXJlZC1tZW51LXJhdzoBKhJU",
            "Cg1HZXRJdGVtODZMaXN0EhMuSW50ZWdyYXRpb25SZXF1ZXN0Gg8uR2V0SXRl",
            "bTg2UmVwbHkiHYLT5JMCFyISL3YxL2NvbmZpZy9pdGVtLTg2OgEqElwKDUdl",
            "dE9yZGVyVHlwZXMSEy5JbnRlZ3JhdGlvblJlcXVlc3QaEy5HZXRPcmRlclR5",
            "cGVzUmVwbHkiIYLT5JMCGyIWL3YxL2NvbmZpZy9vcmRlci10eXBlczoBKhJS",
            "CgpHZXRUZW5kZXJzEhMuSW50ZWdyYXRpb25SZXF1ZXN0GhAuR2V0VGVuZGVy",
            "c1JlcGx5Ih2C0+STAhciEi92MS9jb25maWcvdGVuZGVyczoBKhJYCgxHZXRE",
            "aXNjb3VudHMSEy5JbnRlZ3JhdGlvblJlcXVlc3QaEi5HZXREaXNjb3VudHNS",
            "ZXBseSIfgtPkkwIZIhQvdjEvY29uZmlnL2Rpc2NvdW50czoBKhJpCgpHZXRV",
            "cHNlbGxzEh4uR2V0VXBzZWxsQ29uZmlndXJhdGlvblJlcXVlc3QaHC5HZXRV",
            "cHNlbGxDb25maWd1cmF0aW9uUmVwbHkiHYLT5JMCFyISL3YxL2NvbmZpZy91",
            "cHNlbGxzOgEqEmIKD0dldEN1c3RvbUZpZWxkcxITLkludGVncmF0aW9uUmVx",
            "dWVzdBoVLkdldEN1c3RvbUZpZWxkc1JlcGx5IiOC0+STAh0iGC92MS9jb25m",
            "aWcvY3VzdG9tLWZpZWxkczoBKhJ3ChZHZXRJbnRlZ3JhdGlvbk1hbmlmZXN0",
            "EhsuSW50ZWdyYXRpb25NYW5pZmVzdFJlcXVlc3QaFC5JbnRlZ3JhdGlvbk1h",
            "bmlmZXN0IiqC0+STAiQiHy92MS9jb25maWcvaW50ZWdyYXRpb24tbWFuaWZl",
            "c3Q6ASoSeAodQ2hlY2tJbnRlZ3JhdGlvbkNvbmZpZ3VyYXRpb24SEy5JbnRl",
            "Z3JhdGlvblJlcXVlc3QaGC5DaGVja0NvbmZpZ3VyYXRpb25SZXBseSIogtPk",
            "kwIiIh0vdjEvY29uZmlnL2ludGVncmF0aW9uLWNvbmZpZzoBKhJpCg9HZXRI",
            "ZWFsdGhTdGF0dXMSFy5HZXRIZWFsdGhTdGF0dXNSZXF1ZXN0GhguR2V0SGVh",
            "bHRoU3RhdHVzUmVzcG9uc2UiI4LT5JMCHSIYL3YxL2NvbmZpZy9oZWFsdGgt",
            "c3RhdHVzOgEqEm4KE1N1YnNjcmliZVRvV2ViaG9va3MSEy5JbnRlZ3JhdGlv",
            "blJlcXVlc3QaGS5TdWJzY3JpYmVUb1dlYmhvb2tzUmVwbHkiJ4LT5JMCISIc",
            "L3YxL2NvbmZpZy93ZWJob29rL3N1YnNjcmliZToBKhJ0ChVVbnN1YnNjcmli",
            "ZVRvV2ViaG9va3MSEy5JbnRlZ3JhdGlvblJlcXVlc3QaGy5VbnN1YnNjcmli",
            "ZVRvV2ViaG9va3NSZXBseSIpgtPkkwIjIh4vdjEvY29uZmlnL3dlYmhvb2sv",
            "dW5zdWJzY3JpYmU6ASoSOAoOR2V0TG9nRmlsZUxpc3QSEy5HZXRMb2dGaWxl",
            "c1JlcXVlc3QaES5HZXRMb2dGaWxlc1JlcGx5EjIKCkdldExvZ0ZpbGUSEi5H",
            "ZXRMb2dGaWxlUmVxdWVzdBoQLkdldExvZ0ZpbGVSZXBseRJSCgpHZXREZXZp",
            "Y2VzEhMuSW50ZWdyYXRpb25SZXF1ZXN0GhAuR2V0RGV2aWNlc1JlcGx5Ih2C",
            "0+STAhciEi92MS9jb25maWcvZGV2aWNlczoBKhJzChZHZXRTZXJ2aWNlSGVh",
            "bHRoU3RhdHVzEhguR2V0U2VydmljZUhlYWx0aFJlcXVlc3QaGS5HZXRTZXJ2",
            "aWNlSGVhbHRoUmVzcG9uc2UiJILT5JMCHiIZL3YxL2NvbmZpZy9zZXJ2aWNl",
            "LWhlYWx0aDoBKkIRqgIOUG9zLlNkay5Qcm90b3NiBnByb3RvMw=="));
      // The dependency array supplies the descriptors of the files this schema imports so its type
      // references can resolve. In the type info, the first array lists the enum (HealthStatus),
      // the null means no extensions, and each nested entry gives a message's type, parser and
      // property names in field order, with null names for field-less messages. For example,
      // MenuForConcessionRequest maps its first field to PosIntegrationConfig and its second to
      // ConcessionId. The entry order also fixes MessageTypes indexes, which is why
      // IntegrationManifestRequest is entry 0.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.StructReflection.Descriptor, global::Google.Api.AnnotationsReflection.Descriptor, global::Pos.Sdk.Protos.LocationReflection.Descriptor, global::Pos.Sdk.Protos.PosReflection.Descriptor, global::Pos.Sdk.Protos.MenuReflection.Descriptor, global::Pos.Sdk.Protos.ConcessionsReflection.Descriptor, global::Pos.Sdk.Protos.ManifestReflection.Descriptor, global::Pos.Sdk.Protos.UpsellsReflection.Descriptor, global::Pos.Sdk.Protos.DiscountsReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Pos.Sdk.Protos.HealthStatus), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.IntegrationManifestRequest), global::Pos.Sdk.Protos.IntegrationManifestRequest.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.GetHealthStatusRequest), global::Pos.Sdk.Protos.GetHealthStatusRequest.Parser, new[]{ "PosIntegrationConfig" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.GetHealthStatusResponse), global::Pos.Sdk.Protos.GetHealthStatusResponse.Parser, new[]{ "Status" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.IntegrationRequest), global::Pos.Sdk.Protos.IntegrationRequest.Parser, new[]{ "PosIntegrationConfig" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.MenuForConcessionRequest), global::Pos.Sdk.Protos.MenuForConcessionRequest.Parser, new[]{ "PosIntegrationConfig", "ConcessionId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.SubscribeToWebhooksReply), global::Pos.Sdk.Protos.SubscribeToWebhooksReply.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.UnsubscribeToWebhooksReply), global::Pos.Sdk.Protos.UnsubscribeToWebhooksReply.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.GetLocationInformationReply), global::Pos.Sdk.Protos.GetLocationInformationReply.Parser, new[]{ "LocationInformation" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.GetConcessionsReply), global::Pos.Sdk.Protos.GetConcessionsReply.Parser, new[]{ "Concessions" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.GetConcessionDetailsReply), global::Pos.Sdk.Protos.GetConcessionDetailsReply.Parser, new[]{ "Concession" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.GetItem86Reply), global::Pos.Sdk.Protos.GetItem86Reply.Parser, new[]{ "Item86List" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.GetOrderTypesReply), global::Pos.Sdk.Protos.GetOrderTypesReply.Parser, new[]{ "OrderTypes", "OrderChannels", "MenuItemDefinitions" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.GetTendersReply), global::Pos.Sdk.Protos.GetTendersReply.Parser, new[]{ "Tenders" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.GetDiscountsReply), global::Pos.Sdk.Protos.GetDiscountsReply.Parser, new[]{ "Discounts" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.GetCustomFieldsReply), global::Pos.Sdk.Protos.GetCustomFieldsReply.Parser, new[]{ "CustomFields" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.CheckConfigurationReply), global::Pos.Sdk.Protos.CheckConfigurationReply.Parser, new[]{ "IsValid", "ValidationErrors" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.GetUpsellConfigurationRequest), global::Pos.Sdk.Protos.GetUpsellConfigurationRequest.Parser, new[]{ "PosIntegrationConfig" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.GetUpsellConfigurationReply), global::Pos.Sdk.Protos.GetUpsellConfigurationReply.Parser, new[]{ "Config" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.GetLogFilesRequest), global::Pos.Sdk.Protos.GetLogFilesRequest.Parser, new[]{ "PosIntegrationConfig", "StartDate", "EndDate", "MaxCount" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.GetLogFilesReply), global::Pos.Sdk.Protos.GetLogFilesReply.Parser, new[]{ "LogFiles" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.LogFileReference), global::Pos.Sdk.Protos.LogFileReference.Parser, new[]{ "Id", "Name", "LastUpdatedTime" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.GetLogFileRequest), global::Pos.Sdk.Protos.GetLogFileRequest.Parser, new[]{ "PosIntegrationConfig", "Id" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.GetLogFileReply), global::Pos.Sdk.Protos.GetLogFileReply.Parser, new[]{ "File" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.PosDevice), global::Pos.Sdk.Protos.PosDevice.Parser, new[]{ "Id", "Name", "SerialNo", "DeviceType" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.GetDevicesReply), global::Pos.Sdk.Protos.GetDevicesReply.Parser, new[]{ "PaymentDevices", "PosDevices" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.GetServiceHealthRequest), global::Pos.Sdk.Protos.GetServiceHealthRequest.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pos.Sdk.Protos.GetServiceHealthResponse), global::Pos.Sdk.Protos.GetServiceHealthResponse.Parser, new[]{ "ServiceHealth" }, null, null, null, null)
          }));
    }
    #endregion

  }

  /// <summary>
  /// Sealed message with no declared fields. Any fields in parsed input are kept as unknown fields,
  /// so round-tripping bytes through this type preserves them.
  /// </summary>
  public sealed class IntegrationManifestRequest : pb::IMessage<IntegrationManifestRequest>, pb::IBufferMessage {
    /// <summary>
    /// One shared parser, whose factory makes a fresh empty instance for each parse so parsed
    /// results never share state.
    /// </summary>
    private static readonly pb::MessageParser<IntegrationManifestRequest> _parser = new pb::MessageParser<IntegrationManifestRequest>(() => new IntegrationManifestRequest());
    /// <summary>
    /// Stays null until a merge or parse adds a field. Every member below treats null as "no
    /// unknown fields" rather than allocating an empty set.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Static entry point for parsing, e.g. Parser.ParseFrom(bytes), returning a new instance
    /// filled by InternalMergeFrom.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<IntegrationManifestRequest> Parser { get { return _parser; } }

    /// <summary>
    /// Resolves lazily through the reflection class, which forces its static constructor to build
    /// the file descriptor on first use.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 matches this type's position in the type-info array passed to FromGeneratedCode;
      // reordering that array would make this return another message's descriptor.
      get { return global::Pos.Sdk.Protos.PosMenuIntegrationServiceReflection.Descriptor.MessageTypes[0]; }
    }

    /// <summary>
    /// Explicit interface member so code holding only an IMessage reaches the same static
    /// descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Leaves _unknownFields null, so a new instance is empty: it serializes to zero bytes and
    /// hashes to 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public IntegrationManifestRequest() {
    }

    /// <summary>
    /// Copy constructor used by Clone; there are no declared fields, so copying the unknown-field
    /// set is all there is to do.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public IntegrationManifestRequest(IntegrationManifestRequest other) : this() {
      // The set goes through UnknownFieldSet.Clone rather than a plain reference assignment, so
      // the new instance holds its own set.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public IntegrationManifestRequest Clone() {
      // Returns an independent instance, which is how callers can change a copy without touching
      // the original.
      return new IntegrationManifestRequest(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The as-cast yields null for any other type, which the typed overload turns into false.
      return Equals(other as IntegrationManifestRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(IntegrationManifestRequest other) {
      // A null argument is never equal to an instance.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Same reference short-circuits to true without comparing fields.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // This two-argument call is the static object.Equals, so two sets that are both null compare
      // equal. Two freshly built instances are therefore equal, and otherwise the result rests on
      // the sets' own Equals.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starting at 1 and XORing only the set's hash keeps this consistent with Equals: all empty
      // instances hash to 1, and equal sets must give equal hashes.
      int hash = 1;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Builds diagnostic JSON text through the library formatter; suited to logs and debugging,
      // not to use as a wire format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage routes back into InternalWriteTo below, so both output paths share one
      // implementation.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // With a null set nothing is written, so an empty message encodes as zero bytes, matching
      // CalculateSize returning 0.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must agree byte-for-byte with InternalWriteTo, since callers use this to size buffers
      // before writing; the unknown-field set is the only content counted.
      int size = 0;
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(IntegrationManifestRequest other) {
      // Merging from null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Appends the other message's unknown fields to this one's, creating the set if this side is
      // still null; the other message is left unchanged.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage routes into InternalMergeFrom, so parsing from a stream and from a buffer
      // run the same loop. Existing unknown fields are kept and new ones added.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      // ReadTag returns 0 at the end of input, which ends the loop. With no declared fields there
      // are no cases to match, so every tag read is handed on as an unknown field.
      while (input.ReadTag() != 0) {
        // MergeFieldFrom reads the value belonging to the tag just read and adds it to the set,
        // allocating the set on the first field. For example, input with one varint field leaves a
        // set holding that one entry.
        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
      }
    }

  }
}

#endregion Designer generated code
