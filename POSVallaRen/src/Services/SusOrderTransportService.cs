/*
 * Sends one text message to the POS over a new TCP connection to the configured IP and port, and
 * returns the first line of the reply. The request, and then either a success or a failure
 * response, are each reported to the event worker with a title built from the prefix, the order id
 * and the caller's title. Connection and read failures are logged and rethrown as generic
 * exceptions with fixed messages.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using Microsoft.Extensions.Logging;
using POS.VallaRen.Models;
using Pos.Interface.GEM;

namespace POS.VallaRen.Services;

public class SusOrderTransportService : ISusOrderTransportService
{
    private readonly ILogger<SusOrderTransportService> _logger;
    private readonly IPosEventWorker _posEventWorker;

    /// <summary>
    /// Leading segment of every event title, for example "VallaRen - 42 - Order Submit Request".
    /// </summary>
    private string Prefix = "VallaRen";

    public SusOrderTransportService(IPosEventWorker posEventWorker, ILogger<SusOrderTransportService> logger)
    {
        _logger = logger;
        _posEventWorker = posEventWorker;
    }

    public async Task<string> SendMessage(VallaRenIntegrationConfiguration integrationConfig, string message, string title, string sessionId, string orderId)
    {
        Exception? exception = null;
        string? response = null;
        // A null or empty order id gives an empty middle segment, as in "VallaRen -  - Public Key
        // Request".
        var logOrderId = string.IsNullOrEmpty(orderId) ? "" : orderId;

        _logger.LogInformation("Sending message: " + message);
        await _posEventWorker.Send("", "", new PosEvents.ApiRequest(title, null, message, sessionId, $"{Prefix} - {logOrderId} - {title} Request"));
        var ip = integrationConfig.SusIp;
        // int.Parse and IPAddress.Parse throw on a bad port or on a host name instead of a literal
        // address. Those errors escape unwrapped, after the request event but with no failure
        // event.
        var port = int.Parse(integrationConfig.SusPort);
        var ep = new IPEndPoint(IPAddress.Parse(ip), port);

        _logger.LogInformation($"Opening connection to: {ip} on {port}");
        
        // using disposes the client when the method exits, whether by return or throw, so each
        // call opens and closes its own connection.
        using var client = new TcpClient(ep.AddressFamily);
        try
        {
            await client.ConnectAsync(ep);
        }
        catch (Exception ex)
        {
            exception = ex;
        }
        if (exception != null)
        {
            _logger.LogError(exception, $"Error connecting to {ip} on {port}");
            await _posEventWorker.Send("", "", new PosEvents.ApiResponse(title, null, exception, sessionId, $"{Prefix} - {logOrderId} - {title} Response Fail"));
            throw new Exception("Unable to connect to the POS system.");
        }
        
        exception = null;
        var stream = client.GetStream();
        // The 500 ms timeout applies to the synchronous ReadLine below. If no line break arrives
        // in time, ReadLine throws IOException, which is caught and rethrown as a read failure.
        stream.ReadTimeout = 500;
        var messageBytes = Encoding.UTF8.GetBytes(message);
        stream.Write(messageBytes);
        using var reader = new StreamReader(stream);
        
        try
        {
            // Only the first line is read. If the POS closes the connection without sending
            // anything, response is null and is returned as null.
            response = reader.ReadLine();
        }
        catch (Exception ex)
        {
            exception = ex;
        }
        if (exception != null)
        {
            _logger.LogError(exception, "Error reading response message");
            await _posEventWorker.Send("", "", new PosEvents.ApiResponse(title, null, exception, sessionId, $"{Prefix} - {logOrderId} - {title} Response Fail"));
            throw new Exception("Unable to get response from POS system.");
        }
        
        await _posEventWorker.Send("", "", new PosEvents.ApiResponse(title, null, response, sessionId, $"{Prefix} - {logOrderId} - {title} Response Success"));
        _logger.LogInformation("Got response message: " + response);

        return response;
    }
}
