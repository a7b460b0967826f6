/*
 * Tests ToObject, which fills a typed object from an options dictionary of text values.
 */
using Pos.Sdk;
using Pos.Sdk.Protos;

namespace PosSdkTests;

public class ObjectExtensionsTests
{
    public class Settings
    {
        public string Host { get; set; }
        public int Port { get; set; }
        public bool? Enabled { get; set; }
        public string Fixed => "constant";
    }

    [Fact]
    public void ToObject_matches_keys_ignoring_case_and_converts_text()
    {
        // Keys match property names regardless of case, text is converted to int and bool?, and
        // the unknown key is ignored.
        var config = new PosIntegrationConfig { Options = { ["HOST"] = "pos.local", ["port"] = "8080", ["enabled"] = "true", ["unknown"] = "x" } };

        var settings = config.ToObject<Settings>();

        Assert.Equal("pos.local", settings.Host);
        Assert.Equal(8080, settings.Port);
        Assert.True(settings.Enabled);
    }

    [Fact]
    public void ToObject_rejects_text_that_does_not_convert_and_a_get_only_property()
    {
        // "eighty" does not convert to int. Setting the get-only Fixed is rejected with
        // ArgumentException, not silently skipped.
        Assert.ThrowsAny<Exception>(() => new Dictionary<string, object> { ["Port"] = "eighty" }.ToObject<Settings>());
        Assert.Throws<ArgumentException>(() => new Dictionary<string, object> { ["fixed"] = "other" }.ToObject<Settings>());
    }
}
