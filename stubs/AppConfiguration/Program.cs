// Stand-in for the Azure App Configuration key-value API, as far as the settings provider of Pos.Sdk
// (Microsoft.Extensions.Configuration.AzureAppConfiguration 8.6.1 through Azure.Data.AppConfiguration) calls it
// on load: GET /kv?key={filter}&label={label}&api-version=..., once per Select. The key filter "*" matches every
// key, one ending in "*" the keys it starts with, any other exactly one key; the label "\0" (%00) matches the
// settings without a label, any other that label. The key-values come from the data file: [{key, label?, value}].
// The request's "Authorization: HMAC-SHA256 Credential={id}&..." must name the configured Id (the Id= of the
// connection string), else 401; the signature is not checked. Run:
//   dotnet run --project stubs/AppConfiguration -- --urls http://127.0.0.1:5101 [--DataFile keyvalues.json]
// and connect with "Endpoint=http://127.0.0.1:5101;Id={Id};Secret={any base64}".
using System.Text.Json.Nodes;

namespace AppConfiguration;

public static class AppConfigurationHost
{
    static void Main(string[] args) => Build(args).Run();

    public static WebApplication Build(string[] args)
    {
        var app = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory }).Build();
        var settings = JsonNode.Parse(File.ReadAllText(app.Configuration["DataFile"] ?? Path.Combine(AppContext.BaseDirectory, "keyvalues.json")))!.AsArray();

        app.Use(async (context, next) =>
        {
            var authorization = context.Request.Headers.Authorization.ToString();
            if (!authorization.StartsWith($"HMAC-SHA256 Credential={app.Configuration["Id"]}&"))
            {
                context.Response.StatusCode = StatusCodes.Status401Unauthorized;
                return;
            }
            await next();
        });

        app.MapGet("/kv", (string key, string label) =>
        {
            var items = settings.Where(s => (key.EndsWith('*') ? ((string)s!["key"]!).StartsWith(key[..^1]) : (string)s!["key"]! == key)
                && ((string?)s["label"] ?? "\0") == label);
            return Results.Json(new JsonObject { ["items"] = new JsonArray(items.Select(s => s!.DeepClone()).ToArray()) },
                contentType: "application/vnd.microsoft.appconfig.kvset+json");
        });

        return app;
    }
}
