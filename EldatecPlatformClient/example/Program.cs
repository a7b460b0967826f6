// Example: registers the platform client with settings pointing at this machine (appsettings.json), calls one
// operation of each platform function app on the stand-in stubs/PlatformFunctions, then puts a GEM event on
// GemEventsQueue and reads it back from GEM once the background service has posted it.
using System.Text.Json;
using Eldatec.Platform.Client;
using Eldatec.Platform.Client.Common;
using Eldatec.Platform.Client.Configuration;
using Eldatec.Platform.Contracts.Common;
using Eldatec.Platform.Contracts.Gcs;
using Eldatec.Platform.Contracts.Gem;
using Gem.Data;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

// ContentRootPath is the binary's folder, so appsettings.json is loaded from beside the executable
// even when the program is started from another working directory.
var builder = Host.CreateApplicationBuilder(new HostApplicationBuilderSettings { Args = args, ContentRootPath = AppContext.BaseDirectory });
builder.Services.AddPlatformClient(builder.Configuration);
using var host = builder.Build();
// StartAsync runs the hosted services, including the one that drains GemEventsQueue; it must run
// before the event is enqueued, or the polling loop below times out.
await host.StartAsync();

var platform = host.Services.GetRequiredService<IPlatformClient>();
var failures = 0;
// Prints Data as JSON on success or the error message on failure, and counts each failure into
// failures, which becomes the exit code.
void Show<T>(string operation, Result<T> result)
{
    if (!result.IsSuccess) failures++;
    Console.WriteLine($"{operation}: {(result.IsSuccess ? JsonSerializer.Serialize(result.Data) : "FAILED " + result.Error?.Message)}");
}

Show("Ecm GetLocationSnapshot", await platform.GetLocationSnapshotAsync("loc-1"));
Show("Nge GetLocationConfiguration", await platform.GetLocationConfigurationAsync("loc-1"));
Show("Prinolor GetOrganization", await platform.GetOrganizationAsync("loc-1"));
Show("Gms GetMenuDataset", await platform.GetMenuDatasetAsync("menu-1", "loc-1"));
Show("Gsh GetDeviceInfo", await platform.GetDeviceInfoAsync("kiosk-1", "loc-1"));
Show("Gas GetItemSurveyByOrganizationSummary", await platform.GetItemSurveyByOrganizationSummary("loc-1", "2026-03-01", "2026-03-31"));
Show("Gcs SendEmail", await platform.SendEmailAsync(new Email { To = "manager@example.com", Subject = "Daily report", Template = "daily-report" }));

// A fresh token tags this one event, so the GEM read below can match it and no earlier event. The
// "N" format gives 32 hex digits with no hyphens.
var token = Guid.NewGuid().ToString("N");
host.Services.GetRequiredService<GemEventsQueue>().EnqueueEvent(new Event
{
    Company = "org-1", Location = "loc-1", Application = "example", Module = "startup",
    Category = Event.Keyword.Category.System, Type = Event.Keyword.Type.Created, Severity = Event.Keyword.Severity.Info,
    Token = token, Instant = Event.ToIso8601(DateTime.UtcNow), Summary = "Example event"
});

Result<IEnumerable<Event>> posted;
var deadline = DateTime.UtcNow.AddSeconds(10);
// Polls every 200 ms until a read returns at least one event with the token, or 10 s pass. The
// deadline is checked after each read, so at least one read always happens.
do
{
    await Task.Delay(200);
    posted = await platform.GetAuditEventsAsync(new GetEventsRequest { Company = "org-1", Location = "loc-1", Token = token });
} while (posted.Data?.Any() != true && DateTime.UtcNow < deadline);
// An empty or failed final read is replaced by an error result, so a call that succeeded but
// returned no events still counts as a failure.
Show("Gem GetAuditEvents (event from GemEventsQueue)", posted.Data?.Any() == true ? posted : Result<IEnumerable<Event>>.AsError("the queued event did not reach GEM"));

await host.StopAsync();
// The exit code is the number of failed operations, so 0 means every call succeeded.
return failures;
