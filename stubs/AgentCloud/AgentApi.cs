// Stand-in for the cloud "agent" HTTP API (POST {host}/agent/*). It issues registration codes and
// tokens, serves the proxy configurations kept in {DataFolder}/configurations.json (an object keyed
// by posConnectorConfigurationId), stores uploaded files under {DataFolder}/uploads (and, given a blob
// service, in the location's blobConfig container as {locationId}/{filePath}, readable without a key,
// and in the agent container as {posConnectorConfigurationId}/{filePath}) and records every other
// call, which GET /agent/recorded returns.
using System.Collections.Concurrent;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Text.Json.Nodes;
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Models;
using Microsoft.IdentityModel.Tokens;

namespace AgentCloud;

public class AgentApi(string dataFolder, BlobServiceClient blobs = null, string agentBlobContainer = null)
{
    private static readonly SymmetricSecurityKey SigningKey = new(System.Security.Cryptography.RandomNumberGenerator.GetBytes(32));
    private readonly ConcurrentDictionary<string, string> codes = new();
    private readonly ConcurrentDictionary<string, string> refreshTokens = new();
    private readonly ConcurrentQueue<JsonObject> recorded = new();

    public string DataFolder => dataFolder;

    public void Map(WebApplication app)
    {
        var agent = app.MapGroup("/agent");
        agent.MapPost("generate-code", (JsonObject body) =>
        {
            var code = Guid.NewGuid().ToString("N")[..8];
            codes[code] = (string)body["posConnectorConfigurationId"];
            return new JsonObject { ["code"] = code };
        });
        agent.MapPost("register", (JsonObject body) =>
            codes.TryRemove((string)body["code"] ?? "", out var configurationId)
                ? Results.Json(new JsonObject { ["refreshToken"] = IssueRefreshToken(configurationId), ["posConnectorConfigurationId"] = configurationId })
                : Problem(400, "Unknown registration code"));
        agent.MapPost("authorize", (JsonObject body) =>
        {
            var configurationId = (string)body["posConnectorConfigurationId"];
            if (!refreshTokens.TryRemove((string)body["refreshToken"] ?? "", out var owner) || owner != configurationId)
                return Problem(401, "Invalid refresh token");
            var token = new JwtSecurityToken(claims: [new Claim("posConnectorConfigurationId", configurationId)], expires: DateTime.UtcNow.AddHours(24),
                signingCredentials: new SigningCredentials(SigningKey, SecurityAlgorithms.HmacSha256));
            return Results.Json(new JsonObject { ["authToken"] = new JwtSecurityTokenHandler().WriteToken(token), ["refreshToken"] = IssueRefreshToken(configurationId) });
        });
        agent.MapPost("proxy-configuration", (JsonObject body) =>
        {
            var configuration = ReadConfiguration((string)body["posConnectorConfigurationId"]);
            if (configuration == null)
                return Problem(404, "Unknown posConnectorConfigurationId");
            var unchanged = (string)configuration["proxySyncConfig"]?["syncVersion"] == (string)body["syncVersion"];
            return Results.Json(new JsonObject { ["proxyConfiguration"] = unchanged ? null : configuration });
        });
        agent.MapPost("generate-sas-token", (JsonObject body) =>
            new JsonObject { ["sasTokenUri"] = (string)ReadConfiguration((string)body["posConnectorConfigurationId"])?["blobConfig"]?["sasUri"] });
        agent.MapPost("upload", async (JsonObject body, HttpRequest request) =>
        {
            var path = Path.GetFullPath(Path.Combine(dataFolder, "uploads", (string)body["posConnectorConfigurationId"], (string)body["filePath"]));
            if (!path.StartsWith(Path.GetFullPath(Path.Combine(dataFolder, "uploads"))))
                return Problem(400, "Invalid filePath");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            var content = Convert.FromBase64String((string)body["fileContent"] ?? "");
            await File.WriteAllBytesAsync(path, content);
            var configuration = blobs == null ? null : ReadConfiguration((string)body["posConnectorConfigurationId"]);
            if (configuration != null)
                foreach (var (container, name, access) in new[] { ((string)configuration["blobConfig"]?["container"], $"{configuration["locationId"]}/{body["filePath"]}", PublicAccessType.BlobContainer),
                    (agentBlobContainer, $"{body["posConnectorConfigurationId"]}/{body["filePath"]}", PublicAccessType.None) })
                {
                    var client = blobs.GetBlobContainerClient(container);
                    if (await client.CreateIfNotExistsAsync(access) == null)
                        await client.SetAccessPolicyAsync(access);
                    await client.GetBlobClient(name).UploadAsync(new BinaryData(content), overwrite: true);
                }
            Record("upload", new JsonObject { ["posConnectorConfigurationId"] = body["posConnectorConfigurationId"]?.DeepClone(), ["filePath"] = body["filePath"]?.DeepClone() }, request);
            return Results.Json(new JsonObject { ["success"] = true });
        });
        foreach (var route in new[] { "enroll", "disenroll", "sync-pos", "menu-sync-finished", "item86-bulk", "event-logs", "send-health-report" })
            agent.MapPost(route, (JsonObject body, HttpRequest request) => { Record(route, body, request); return new JsonObject(); });
        agent.MapGet("recorded", () => new JsonArray(recorded.Select(call => call.DeepClone()).ToArray()));
    }

    private string IssueRefreshToken(string configurationId)
    {
        var refreshToken = Guid.NewGuid().ToString("N");
        refreshTokens[refreshToken] = configurationId;
        return refreshToken;
    }

    private JsonObject ReadConfiguration(string configurationId)
    {
        var file = Path.Combine(dataFolder, "configurations.json");
        return File.Exists(file) && configurationId != null ? JsonNode.Parse(File.ReadAllText(file))?[configurationId]?.DeepClone().AsObject() : null;
    }

    private void Record(string route, JsonObject body, HttpRequest request) =>
        recorded.Enqueue(new JsonObject { ["route"] = route, ["body"] = body.DeepClone(), ["authorization"] = request.Headers.Authorization.ToString() });

    private static IResult Problem(int status, string detail) => Results.Problem(detail: detail, statusCode: status);
}
