namespace Pos.NCR;

/// <summary>
/// Order status polling settings of NCROrderClient, bound from the "WebhookConfig" settings
/// section. While no webhook record arrives, the order is read directly once
/// PollingTimeoutInSeconds - 6 seconds have passed.
/// </summary>
public class WebhookConfig
{
    public int PollingTimeoutInSeconds { get; set; }

    public int OrderStatusPollingDelayInMilliSeconds { get; set; }
}
