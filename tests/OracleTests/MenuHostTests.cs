/*
 * Runs the Simphony and Micros cloud menu hosts in memory and checks the menus and item-86 lists
 * they build from exports. Each test first uploads export files to the local storage emulator
 * under "{location}/menu/" and gets a read/list SAS URI for the container. It then posts a config
 * request carrying that URI to the host's "/v1/config/{route}" endpoint. Assertions read the JSON
 * reply through JsonNode, so they do not depend on the hosts' response types.
 */
extern alias micros;
extern alias simphony;
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using Azure.Storage.Blobs;
using Azure.Storage.Sas;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace OracleTests;

/// <summary>
/// The cloud menu hosts as their Programs build them, reading the agent's exports from azurite
/// (127.0.0.1:10000, which .ci/run starts), laid out as stubs/AgentCloud stores each upload.
/// </summary>
public class MenuHostTests
{
    /// <summary>
    /// "UseDevelopmentStorage=true" is the storage SDK's shortcut for the local emulator's default
    /// account and endpoints.
    /// </summary>
    static readonly BlobServiceClient Blobs = new("UseDevelopmentStorage=true");
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own blob prefix and
    /// location id. Tests that share the "menus" container therefore never read each other's files,
    /// even across runs.
    /// </summary>
    readonly string location = "location-" + Guid.NewGuid().ToString("N");

    /// <summary>Stores the files under {id}/menu/ in the container; gives the container's read/list SAS URI.</summary>
    static async Task<string> Export(string container, string id, params (string Name, string Content)[] files)
    {
        var client = Blobs.GetBlobContainerClient(container);
        // Creating only if missing lets every test, and every rerun, reuse the same container.
        await client.CreateIfNotExistsAsync();
        foreach (var (name, content) in files)
            await client.GetBlobClient($"{id}/menu/{name}").UploadAsync(BinaryData.FromString(content), overwrite: true);
        // Read and List are both granted so the host can enumerate the folder as well as fetch
        // blobs. The URI expires after one hour, which is far longer than a test run.
        return client.GenerateSasUri(BlobContainerSasPermissions.Read | BlobContainerSasPermissions.List, DateTimeOffset.UtcNow.AddHours(1)).ToString();
    }

    async Task<JsonNode> Call<T>(WebApplicationFactory<T> host, string route, string sas, object options) where T : class
    {
        // The same per-test value fills both locationId and posConnectorConfigurationId. Either
        // one then points at this test's upload.
        var request = new { posIntegrationConfig = new { posContext = new { locationId = location, posConnectorConfigurationId = location, blobSasTokenUri = sas }, options } };
        var response = await host.CreateClient().PostAsJsonAsync("/v1/config/" + route, request);
        // The response body is the failure message, so a host error shows its own text instead of
        // a bare status code.
        Assert.True(response.IsSuccessStatusCode, await response.Content.ReadAsStringAsync());
        return (await response.Content.ReadFromJsonAsync<JsonNode>())!;
    }

    static string[] Ids(JsonNode array) => array.AsArray().Select(n => (string)n!["id"]!).ToArray();

    [Fact]
    public async Task Simphony_menu_is_built_from_the_exports_in_the_agent_container()
    {
        using var host = new WebApplicationFactory<simphony::Program>();
        // The container name comes from the Simphony host's own configuration, so the upload lands
        // wherever that host looks for agent exports.
        var agentContainer = host.Services.GetRequiredService<IConfiguration>()["AgentBlobContainer"]!;
        var sas = await Export(agentContainer, location,
            ("DbMenuItemMaster.xml", "<root><DbMenuItemMaster><MenuItemMasterID>1</MenuItemMasterID><ObjectNumber>1001</ObjectNumber><Name><StringText>Burger</StringText></Name><FamGrpObjNum>20</FamGrpObjNum><MajGrpObjNum>10</MajGrpObjNum></DbMenuItemMaster></root>"),
            ("DbMenuItemDefinition.xml", "<root><DbMenuItemDefinition><MenuItemDefID>11</MenuItemDefID><MiMasterObjNum>1001</MiMasterObjNum><MenuItemClassObjNum>1</MenuItemClassObjNum><OutOfMenuItem>false</OutOfMenuItem><CheckAvailability>false</CheckAvailability><SpecialCount>0</SpecialCount></DbMenuItemDefinition></root>"),
            ("DbMenuItemPrice.xml", "<root><DbMenuItemPrice><MenuItemDefID>11</MenuItemDefID><MenuLvlIndex>1</MenuLvlIndex><HierStrucID>1</HierStrucID><Price>9.50</Price></DbMenuItemPrice></root>"),
            ("DbMenuItemClass.xml", "<root><DbMenuItemClass><ObjectNumber>1</ObjectNumber><Name><StringText>Mains</StringText></Name></DbMenuItemClass></root>"),
            ("DbMajorGroup.xml", "<root><DbMajorGroup><ObjectNumber>10</ObjectNumber><Name><StringText>Food</StringText></Name></DbMajorGroup></root>"),
            ("DbFamilyGroup.xml", "<root><DbFamilyGroup><ObjectNumber>20</ObjectNumber><Name><StringText>Burgers</StringText></Name></DbFamilyGroup></root>"));

        // The options are passed as strings, "true" and "1", rather than as a bool and an int.
        var menu = (await Call(host, "menu", sas, new { IsAgentV2 = "true", DefaultMenuLevel = "1" }))["menu"]!;

        Assert.Equal(new[] { "1001" }, Ids(menu["menuItems"]!));
        // The price is reported in minor units: the exported 9.50 becomes 950.
        Assert.Equal(950, (int)menu["menuItems"]![0]!["price"]!);
        // Ordering the ids first makes the check independent of the order in which the host
        // returns categories.
        Assert.Equal(new[] { "10", "20" }, Ids(menu["categories"]!).Order());
    }

    [Fact]
    public async Task Simphony_item86_list_is_read_from_the_location_container()
    {
        using var host = new WebApplicationFactory<simphony::Program>();
        var sas = await Export("menus", location, ("item86List.json", """{"Items":["1003","2002"]}"""));

        var reply = await Call(host, "item-86", sas, new { });

        Assert.Equal(new[] { "1003", "2002" }, reply["item86List"]!.AsArray().Select(n => (string)n!));
    }

    [Fact]
    public async Task Micros_menu_is_built_from_the_exported_tables()
    {
        using var host = new WebApplicationFactory<micros::Program>();
        // The Micros exports are JSON tables; all 256 condiment groups are supplied, as in
        // MicrosTests.
        var sas = await Export("menus", location,
            ("micros.mi_def.json", """[{"mi_seq":1,"obj_num":1001,"name_1":"Burger","fam_grp_seq":5,"cond_grp_mem_seq":null}]"""),
            ("micros.cond_grp_sel_ext_Def.json", "[]"),
            ("micros.cond_grp_def.json", "[" + string.Join(",", Enumerable.Range(1, 256).Select(i => $$"""{"cond_grp_seq":{{i}},"name":"G{{i}}"}""")) + "]"),
            ("micros.cond_grp_mem_def.json", "[]"),
            ("micros.mi_price_def.json", """[{"mi_seq":1,"preset_amt_1":5.5}]"""),
            ("micros.fam_grp_def.json", """[{"fam_grp_seq":5,"obj_num":50,"name":"Mains"}]"""));

        var menu = (await Call(host, "menu", sas, new { }))["menu"]!;

        Assert.Equal(new[] { "1001" }, Ids(menu["menuItems"]!));
        Assert.Equal("Burger", (string)menu["menuItems"]![0]!["name"]!);
        // The category is keyed by fam_grp_seq 5, not by its object number 50.
        Assert.Equal(new[] { "1001" }, menu["categories"]!.AsArray().Single(c => (string)c!["id"]! == "5")!["menuItemIds"]!.AsArray().Select(n => (string)n!));
    }

    [Fact]
    public async Task Micros_item86_list_is_the_exported_array()
    {
        using var host = new WebApplicationFactory<micros::Program>();
        var sas = await Export("menus", location, ("item86List.json", """["2002","3002","2002"]"""));

        var reply = await Call(host, "item-86", sas, new { });

        // The export contains "2002" twice, but the reply lists it once and keeps the order of
        // first appearance.
        Assert.Equal(new[] { "2002", "3002" }, reply["item86List"]!.AsArray().Select(n => (string)n!));
    }
}
