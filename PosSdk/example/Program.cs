// Example: the services Pos.Sdk offers a program that receives POS webhooks and a connector, built as such a
// program builds them: UsePosSdk with settings pointing at this machine (appsettings.json: the POS service APIs on
// the stand-in stubs/PosService), and the webhook client (IPosWebhookService) on a ServiceBusSender, here the
// stand-in stubs/ServiceBus that keeps what is queued. Then one short run of each job: menu webhooks (snapshot taken,
// none yet, menuSyncTimer), 86 and item-86 changes, an order webhook read back, an order status change sent twice
// with one key, the order submit and audit notifications, the configuration search, credentials stored and read
// back, the latest menu, discounts and menu mapping, and AzureBlobClient on a location's container in azurite.
// Prints what came back and the messages each step queued; exits 1 when a call fails.
using System.Xml.Serialization;
using Azure.Storage.Blobs;
using Azure.Storage.Sas;
using Eldatec.Pos.Data;
using Eldatec.Pos.Service.Client;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Pos.Interface.Models;
using Pos.Sdk;
using Pos.Sdk.Protos;
using ServiceBus;

var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
builder.UsePosSdk("example");
// What UsePosWebhook registers, on the stand-in sender instead of a Service Bus connection string.
var sender = new RecordingServiceBusSender();
builder.Services.AddSingleton<IPosWebhookService>(s => new ServiceBusPosWebhookServiceClient(
    s.GetRequiredService<ILogger<ServiceBusPosWebhookServiceClient>>(), s.GetRequiredService<IPosServiceWebhookApiClient>(),
    sender, s.GetRequiredService<IPosServiceConfigClient>(), s.GetRequiredService<IMemoryCache>()));
using var app = builder.Build();
var webhooks = app.Services.GetRequiredService<IPosWebhookService>();
var configs = app.Services.GetRequiredService<IPosServiceConfigClient>();
var menus = app.Services.GetRequiredService<IPosSdkMenuService>();
var credentials = app.Services.GetRequiredService<IPosAcquiredCredentialsService>();
var snapshots = app.Services.GetRequiredService<IPosServiceSnapshotsClient>();
var queued = 0;
void Show(string operation, object? result = null)
{
    Console.WriteLine(result switch
    {
        null => operation, string text => $"{operation}: {text}", IMessage message => $"{operation}: {message}", _ => $"{operation}: {JsonConvert.SerializeObject(result)}"
    });
    foreach (var message in sender.Messages.Skip(queued)) Console.WriteLine($"  queued: {message.Body}");
    queued = sender.Messages.Count;
}

try
{
    // Menu webhooks: the live menu matches the stored snapshot (success group), no snapshot yet (menu-updated
    // message), and a configuration with menuSyncTimer (webhook info; the next sync time is set by the first only).
    await webhooks.MenuChangedAsync(new ChangedRequest { PosConnectorConfigurationId = "pcc-snapshot-taken" });
    var group = (await snapshots.GetLatestSnapshotAsync("pcc-snapshot-taken"))!;
    Show("MenuChanged pcc-snapshot-taken, latest snapshot group", $"{group.Status} {group.CreatedOn:O}");
    await webhooks.MenuChangedAsync(new ChangedRequest { PosConnectorConfigurationId = "pcc-no-snapshot" });
    Show("MenuChanged pcc-no-snapshot");
    for (var i = 1; i <= 2; i++)
    {
        await webhooks.MenuChangedAsync(new ChangedRequest { PosConnectorConfigurationId = "pcc-menu-sync-timer" });
        Show($"MenuChanged pcc-menu-sync-timer #{i}, WebhookNextSyncTime", (await configs.GetPosConnectorConfigurationAsync("pcc-menu-sync-timer"))!.WebhookNextSyncTime);
    }

    await webhooks.Pos86ChangedAsync(new ChangedRequest { PosConnectorConfigurationId = "pcc-snapshot-taken" });
    Show("Pos86Changed");
    await webhooks.Item86StatusChanged(new Item86StatusChangeRequest { PosConnectorConfigurationId = "pcc-snapshot-taken", MenuItemId = "103", IsOutOfStock = true });
    Show("Item86StatusChanged");

    // Order webhooks: a record upserted and read back; a status change sent twice with one deduplication key.
    await webhooks.UpsertWebhookOrderAsync(new WebhookOrderRequest
    {
        PosConnectorConfigurationId = "pcc-snapshot-taken", WebhookOrderId = "wo-1", ReferenceId = "order-1", PosTypeId = "demo-pos", Attributes = { ["status"] = "Accepted" }
    });
    Show("UpsertWebhookOrder");
    Show("GetWebhookOrderRecordStatus", await webhooks.GetWebhookOrderRecordStatusAsync(new WebhookOrderStatusRequest
    {
        WebhookOrderId = "wo-1", PosConnectorConfigurationId = "pcc-snapshot-taken", PosTypeId = "demo-pos"
    }) ?? throw new InvalidOperationException("No webhook order record"));
    for (var i = 1; i <= 2; i++)
    {
        await webhooks.OrderStatusChanged(new OrderStatusChangeRequest
        {
            PosConnectorConfigurationId = "pcc-snapshot-taken", LocationId = "3f2c9a10-0000-4000-8000-000000001001", OrderId = "order-1", OrderStatus = "Ready", DeduplicationKey = "order-1-ready"
        });
        Show($"OrderStatusChanged #{i}");
    }
    await webhooks.SendOrderSubmitNotification(new InternalPosServicePosOrderSubmitSucceededEvent { PosConnectorConfigurationId = "pcc-snapshot-taken", Result = new() { OrderId = "order-1", PosOrderToken = "T-1" } });
    await webhooks.SendOrderSubmitNotification(new InternalPosServicePosOrderSubmitFailedEvent { PosConnectorConfigurationId = "pcc-snapshot-taken", Result = new() { OrderId = "order-2", ErrorMessage = "Card declined" } });
    await webhooks.SendAuditEventAsync(new InternalPosServiceAuditEvent { PosConnectorConfigurationId = "pcc-snapshot-taken" });
    Show("SendOrderSubmitNotification (succeeded, failed), SendAuditEvent");

    // Look-ups and credentials (stored before the configuration is first read: GetIntegrationConfig caches it).
    var found = await webhooks.SearchIntegrationConfigAsync(new GetIntegrationConfigRequest { PosName = "demo-pos", PosMerchantId = "M-1001" });
    Show("SearchIntegrationConfig demo-pos M-1001", found);
    await credentials.StoreAcquiredCredentialsAsync("pcc-no-snapshot", new PosAcquiredCredentials
    {
        AccessToken = new() { TokenValue = "access-new", ExpirationTime = Timestamp.FromDateTime(DateTime.UtcNow.AddDays(1)) },
        RefreshToken = new() { TokenValue = "refresh-new", ExpirationTime = Timestamp.FromDateTime(DateTime.UtcNow.AddDays(30)) },
        PosCredentialMetadata = "{\"scope\":\"menu\"}"
    });
    Show("StoreAcquiredCredentials, then GetIntegrationConfig pcc-no-snapshot",
        await webhooks.GetIntegrationConfigAsync("pcc-no-snapshot") ?? throw new InvalidOperationException("No configuration"));
    Show("GetLatestMenuSnapshot", await webhooks.GetLatestMenuSnapshotAsync(new GetLatestMenuSnapshotRequest { PosConnectorConfigurationId = "pcc-snapshot-taken" }));
    var menu = await menus.GetMenu("pcc-snapshot-taken");
    Show("IPosSdkMenuService GetMenu items", menu.Items.Values.Select(i => $"{i.Id} {i.Name} {i.Price}"));
    var discounts = await menus.GetMenuDiscount("pcc-snapshot-taken");
    Show("IPosSdkMenuService GetMenuDiscount", discounts.Discounts.Select(d => $"{d.Id} {d.DiscountTypeCase} {d.DisplayName}"));
    Show("GetMenuMapping", await webhooks.GetMenuMappingAsync("pcc-snapshot-taken"));

    // AzureBlobClient on the location's container, by a container SAS URL: save a JSON and an XML blob, list, read back.
    var container = new BlobServiceClient(builder.Configuration["BlobConnectionString"]).GetBlobContainerClient(builder.Configuration["BlobContainer"]);
    await container.CreateIfNotExistsAsync();
    var blobs = new AzureBlobClient(found.PosIntegrationConfigs["pcc-snapshot-taken"].PosContext.LocationId, container.GenerateSasUri(BlobContainerSasPermissions.All, DateTimeOffset.UtcNow.AddHours(1)).ToString());
    await blobs.SaveToBlob(blobs.GetBlobMenuPath("discounts.json"), JsonConvert.SerializeObject(discounts.Discounts));
    using var xml = new MemoryStream();
    new XmlSerializer(typeof(List<MenuItemDto>)).Serialize(xml, menu.Items.Values.ToList());
    xml.Position = 0;
    await blobs.SaveStreamToBlob(blobs.GetBlobMenuPath("items.xml"), xml);
    Show("AzureBlobClient EnumerateBlobItems", blobs.EnumerateBlobItems().Select(b => $"{b.Name} ({b.Properties.ContentLength} bytes)"));
    Show("AzureBlobClient DeserializeJsonBlobItem discounts.json", (await blobs.DeserializeJsonBlobItem<List<PosMenuDiscountDto>>("discounts.json"))!.Select(d => d.Id));
    Show("AzureBlobClient DeserializeXmlBlobItem items.xml", (await blobs.DeserializeXmlBlobItem<List<MenuItemDto>>("items.xml"))!.Select(i => i.Name));
    return 0;
}
catch (Exception e)
{
    Console.WriteLine($"FAILED: {e.GetType().Name}: {e.Message}");
    return 1;
}
