// Example: registers the POS service clients with AddPosServiceClients from settings pointing at this machine
// (appsettings.json), then does one short run of each client against the stand-in stubs/PosService: config
// (create a connector configuration, read it back, list them), orders (initiate, create, submit) and snapshots
// (request one, read the latest, read the latest channels artifact). Exits 1 when a call fails.
using System.Text.Json;
using Eldatec.Pos.Client.DependencyInjection;
using Eldatec.Pos.Data;
using Eldatec.Pos.Service.Client;
using Eldatec.Pos.Service.Client.Models;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

var builder = Host.CreateApplicationBuilder(new HostApplicationBuilderSettings { Args = args, ContentRootPath = AppContext.BaseDirectory });
var settings = builder.Configuration;
builder.Services.AddPosServiceClients(new PosServiceClientsSettings(new Uri(settings["pos.url.api.config"]!),
    new Uri(settings["pos.url.api.order"]!), new Uri(settings["pos.url.api.snapshot"]!), settings["pos.key.api"]!));
using var host = builder.Build();
var config = host.Services.GetRequiredService<IPosServiceConfigClient>();
var orders = host.Services.GetRequiredService<IPosServiceOrdersClient>();
var snapshots = host.Services.GetRequiredService<IPosServiceSnapshotsClient>();
void Show(string operation, object? result) => Console.WriteLine($"{operation}: {JsonSerializer.Serialize(result)}");

try
{
    var created = await config.CreatePosConnectorConfigurationAsync(new PosConnectorConfigurationCreateDto
    {
        IntegrationDefinitionId = "demo-pos", ConfigurationName = "Example kiosk", LocationId = Guid.NewGuid(), ConfigFields = { ["menuName"] = "Lunch" }
    });
    Show("Config CreatePosConnectorConfiguration", created);
    Show("Config GetPosConnectorConfiguration", await config.GetPosConnectorConfigurationAsync(created!.Id));
    Show("Config ListPosConnectorConfigurations", await config.ListPosConnectorConfigurationsAsync("demo-pos"));

    var sessionId = Guid.NewGuid().ToString();
    var initiated = await orders.InitiateOrderAsync(created.Id, new InitiateOrderRequestBody { SessionId = sessionId, DeviceId = "kiosk-1", DeviceName = "Kiosk 1" });
    Show("Orders InitiateOrder", initiated);
    var order = new PosOrderDto
    {
        Items = [new() { ItemId = "101", Quantity = 2, OptionChoices = [new() { ItemId = "201", Quantity = 1 }] }, new() { ItemId = "103", Quantity = 1 }]
    };
    var priced = await orders.CreateOrderAsync(created.Id, new CreateOrderRequestBody { OrderId = initiated!.OrderId, SessionId = sessionId, Order = order, Tip = new() { Amount = 200 } });
    Show("Orders CreateOrder", priced);
    Show("Orders SubmitOrder", await orders.SubmitOrderAsync(created.Id, new SubmitOrderRequestBody
    {
        OrderId = initiated.OrderId, SessionId = sessionId, Order = order, Totals = priced!.Totals!, Payments = [new() { Tender = "card", TotalPaid = priced.Totals!.Total }]
    }));

    Show("Snapshots CreateSnapshotRequest", await snapshots.CreateSnapshotRequestAsync(created.Id, [PosSnapshotType.Channels, PosSnapshotType.OrderTypes]));
    Show("Snapshots GetLatestSnapshot", await snapshots.GetLatestSnapshotAsync(created.Id));
    var channels = await snapshots.GetLatestChannelsArtifactAsync(created.Id);
    Show("Snapshots GetLatestChannelsArtifact", channels);
    // The artifact reads report a failed call in Message instead of throwing.
    if (channels?.Message is not null) throw new InvalidOperationException(channels.Message);
    return 0;
}
catch (Exception e)
{
    Console.WriteLine($"FAILED: {e.GetType().Name}: {e.Message}");
    return 1;
}
