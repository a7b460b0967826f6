/*
 * Checks the generated protobuf code. The PosType enum aliases must share one set of numbers, and
 * JSON parsing must accept an alias name. The gRPC methods must also keep their HTTP route
 * annotations.
 */
using Google.Api;
using Google.Protobuf;
using Pos.Sdk.Protos;
using PosType = PosProxy.Config.Protos.PosType;

public class ProtosTests
{
    // ProxyCore writes one vocabulary, IntegrationFactory matches the other: both must name the same values.
    [Fact]
    public void PosTypeVocabulariesShareOneNumbering()
    {
        // Enum equality compares the underlying numbers, so each pair passes only if both names
        // carry the same value.
        Assert.Equal(PosType.Micros3700, PosType.MicrosSimphonyV1);
        Assert.Equal(PosType.SimphonyGen1, PosType.OracleSimphonyGen1);
        Assert.Equal(PosType.SyreBex, PosType.VallaRen);
        Assert.Equal(PosType.InStore, PosType.NcrSelect);
        Assert.Equal(PosType.SimphonyGen2, PosType.OracleSimphonyGen2);
        // Parsing the alias name must produce the same value as its partner name.
        var parsed = JsonParser.Default.Parse<PosProxy.Config.Protos.ProxyConfiguration>("{\"posType\":\"NcrSelect\"}");
        Assert.Equal(PosType.InStore, parsed.PosType);
    }

    // JSON transcoding maps the routes the descriptors carry.
    [Theory]
    [InlineData("GetLocationInformation", "post", "/v1/config/location-info")]
    [InlineData("GetPaymentIntentStatus", "get", "/v1/order/payment-status/intent")]
    public void ServicesKeepTheirHttpRoutes(string method, string verb, string path)
    {
        var services = PosMenuIntegrationServiceReflection.Descriptor.Services
            .Concat(PosOrderIntegrationServiceReflection.Descriptor.Services);
        // Single fails if the method name is missing, or if it appears in both services or more
        // than once.
        var rule = services.SelectMany(s => s.Methods).Single(m => m.Name == method).GetOptions().GetExtension(AnnotationsExtensions.Http);
        // The pattern case name is lowercased, so a Get pattern becomes "get" and can be compared
        // with the verb.
        Assert.Equal(verb, rule.PatternCase.ToString().ToLowerInvariant());
        Assert.Equal(path, verb == "get" ? rule.Get : rule.Post);
    }
}
