/*
 * Sends email, SMS and notification payloads. Each method posts its model as the body to a fixed
 * endpoint, then passes the Result through WarnIfNotSuccess with the injected logger and a message
 * naming the client and the request. Email and SMS expect a string back, and notifications expect
 * a sequence of strings.
 */
using Eldatec.Platform.Client.Common;
using Eldatec.Platform.Client.Common.Extensions;
using Eldatec.Platform.Client.Common.Http;
using Eldatec.Platform.Contracts.Common;
using Eldatec.Platform.Contracts.Gcs;
using Microsoft.Extensions.Logging;

namespace Eldatec.Platform.Client.Gcs;

internal class GcsClient : IGcsClient
{
    private readonly HttpClient httpClient;
    private readonly ILogger<GcsClient> logger;

    public GcsClient(HttpClient httpClient, ILogger<GcsClient> logger)
    {
        this.httpClient = httpClient;
        this.logger = logger;
    }

    public async Task<Result<string>> SendEmailAsync(Email email)
    {
        var httpRequest = new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint($"api/EmailV2")
            .WithBody(email)
            .Build();
        var res = await httpRequest.PostAsync<string>().ConfigureAwait(false);
        // The message embeds the built request through its string form. No exception is thrown
        // here on failure; the caller gets whatever WarnIfNotSuccess returns.
        return res.WarnIfNotSuccess($"{nameof(GcsClient)} failed sending email to {httpRequest}.", logger);
    }

    public async Task<Result<string>> SendSmsAsync(Sms sms)
    {
        var httpRequest = new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint("api/SmsV2")
            .WithBody(sms)
            .Build();
        var res = await httpRequest.PostAsync<string>().ConfigureAwait(false);
        return res.WarnIfNotSuccess($"{nameof(GcsClient)} failed sending sms to {httpRequest}.", logger);
    }

    /// <inheritdoc />
    public async Task<Result<IEnumerable<string>>> SendNotificationAsync(Notification notification)
    {
        var httpRequest = new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint("api/notification")
            .WithBody(notification)
            .Build();

        // The notification endpoint's body is read as a sequence of strings rather than a single
        // string.
        var res = await httpRequest.PostAsync<IEnumerable<string>>().ConfigureAwait(false);
        return res.WarnIfNotSuccess($"{nameof(GcsClient)} failed sending notification to {httpRequest}.", logger);
    }
}
