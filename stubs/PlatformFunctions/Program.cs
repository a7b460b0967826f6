// Stand-in for the Eldatec platform function apps (Ecm, Gem, Gcs, Gas, Gms, Gsh, Nge, Prinolor) that
// EldatecPlatformClient calls. It answers their routes from the data in data.json and from what it
// is sent (GEM events and GCS emails are kept in memory); every request must carry the configured
// FunctionKey in x-functions-key, as the function apps require. Run:
//   dotnet run --project stubs/PlatformFunctions -- --urls http://127.0.0.1:5095
using System.Collections.Concurrent;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using Eldatec.Platform.Contracts.Common;
using Eldatec.Platform.Contracts.Ecm;
using Eldatec.Platform.Contracts.Gas;
using Eldatec.Platform.Contracts.Gcs;
using Eldatec.Platform.Contracts.Gsh;
using Eldatec.Platform.Contracts.Nge;
using Eldatec.Platform.Contracts.Prinolor;
using Gem.Data;

namespace PlatformFunctions;

public static class PlatformFunctionsHost
{
    static void Main(string[] args) => Build(args).Run();

    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
        builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.Converters.Add(new JsonStringEnumConverter()));
        var app = builder.Build();

        var json = new JsonSerializerOptions(JsonSerializerDefaults.Web) { Converters = { new JsonStringEnumConverter() } };
        var data = JsonNode.Parse(File.ReadAllText(app.Configuration["DataFile"] ?? Path.Combine(AppContext.BaseDirectory, "data.json")))!;
        T? Read<T>(string section, string key) => data[section]?[key] is JsonNode node ? node.Deserialize<T>(json) : default;
        var events = new ConcurrentQueue<Event>();
        var outbox = new ConcurrentQueue<Email>();

        app.Use(async (context, next) =>
        {
            if (context.Request.Headers["x-functions-key"] != app.Configuration["FunctionKey"])
            {
                context.Response.StatusCode = StatusCodes.Status401Unauthorized;
                return;
            }
            await next();
        });

        // Ecm and Nge: a location's deployment and its configuration.
        app.MapGet("/api/location/{id}", (string id) =>
            Read<GetLocationResponse>("locations", id) is { } location ? Results.Ok(location) : Results.NotFound());
        app.MapGet("/api/location/{id}/configuration", (string id) =>
            Read<GetLocationConfigurationResponse>("locations", id) is { } configuration ? Results.Ok(configuration) : Results.NotFound());

        // Prinolor: an organization, and the nearest ancestor of a given type.
        app.MapGet("/api/organizations/{id}/get", (string id) =>
            Read<OrganizationResult>("organizations", id) is { } organization ? Results.Ok(organization) : Results.NotFound());
        app.MapGet("/api/organizations/{id}/get-parent/{type:int}", (string id, int type) =>
        {
            var organization = Read<OrganizationResult>("organizations", id);
            while (organization?.ParentOrganizationId is { } parentId)
            {
                organization = Read<OrganizationResult>("organizations", parentId);
                if (organization is not null && (int)organization.OrganizationType == type) return Results.Ok(organization);
            }
            return Results.NotFound();
        });

        // Gms: a company's menu dataset.
        app.MapGet("/api/organization/{organizationId}/menuDataset/{datasetId}/resolved", (string organizationId, string datasetId) =>
            data["menuDatasets"]?[$"{organizationId}/{datasetId}"] is JsonNode dataset ? Results.Ok(dataset) : Results.NotFound());

        // Gsh: an enrolled device, answered in a Result envelope.
        app.MapGet("/api/device/{locationId}/{deviceId}", (string locationId, string deviceId) =>
            Read<EldatecDevice>("devices", $"{locationId}/{deviceId}") is { } device
                ? Results.Ok(Result<EldatecDevice>.AsSuccess(device))
                : Results.NotFound(Result<EldatecDevice>.AsError($"Device {deviceId} is not enrolled at {locationId}.", ErrorType.ResourceNotFound)));

        // Gas: item sentiment summary over the survey answers of one organization within a date range.
        app.MapGet("/api/ItemSurveySummary/location/{organizationId}", (string organizationId, string startDate, string endDate) =>
        {
            var answers = data["surveys"]!.Deserialize<List<SurveyAnswer>>(json)!
                .Where(a => a.OrganizationId == organizationId
                    && string.CompareOrdinal(a.Date, startDate) >= 0 && string.CompareOrdinal(a.Date, endDate) <= 0)
                .ToList();
            var summary = new ItemSentimentSurveySummaryRes();
            summary.result.AddRange(answers.GroupBy(a => a.ItemId).Select(item => new ItemSentimentSurveySummary
            {
                ItemId = item.Key,
                OrganizationId = organizationId,
                ResponseCount = item.Count(),
                ResponsePercentage = Math.Round(100m * item.Count() / answers.Count, 2),
                AverageRating = Math.Round((decimal)item.Average(a => a.Rating), 2),
                BadCount = item.Count(a => a.Rating <= 2),
                MediumCount = item.Count(a => a.Rating == 3),
                GoodCount = item.Count(a => a.Rating >= 4)
            }));
            return Results.Ok(summary);
        });

        // Gcs: an email is accepted into the outbox when it has an address; the answer is its message id.
        app.MapPost("/api/EmailV2", (Email email) =>
        {
            if (email.To?.Contains('@') != true) return Results.BadRequest(Result<string>.AsError("A valid email address is required.", ErrorType.InvalidRequest));
            outbox.Enqueue(email);
            app.Logger.LogInformation("GCS email {Count} to {To}: {Subject}", outbox.Count, email.To, email.Subject);
            return Results.Text($"email-{outbox.Count}");
        });

        // Gem: events are kept as sent and read back by company and location with the optional filters.
        app.MapPost("/api/PutEventsV2", (Event gemEvent) =>
        {
            events.Enqueue(gemEvent);
            app.Logger.LogInformation("GEM event {Category}/{Type} for {Company}/{Location}, token {Token}", gemEvent.Category, gemEvent.Type, gemEvent.Company, gemEvent.Location, gemEvent.Token);
            return Results.Text(gemEvent.Token ?? events.Count.ToString());
        });
        app.MapGet("/api/GetEventsV2", (string company, string location, string? application, string? module, string? device,
            string? token, string? start, string? end, string? data, string? summary) =>
            Results.Ok(events.Where(e => e.Company == company && e.Location == location
                && (application is null || e.Application == application)
                && (module is null || e.Module == module)
                && (device is null || e.Device == device)
                && (token is null || e.Token == token)
                && (start is null || string.CompareOrdinal(e.Instant, start) >= 0)
                && (end is null || string.CompareOrdinal(e.Instant, end) <= 0)
                && (data is null || e.Data?.Contains(data) == true)
                && (summary is null || e.Summary?.Contains(summary) == true))));

        return app;
    }
}

record SurveyAnswer(string OrganizationId, string ItemId, int Rating, string Date);
