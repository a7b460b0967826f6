namespace Pos.Sdk
{
    /// <summary>
    /// Base of the webhook settings records; UsePosWebhook picks the client by the subtype.
    /// </summary>
    public abstract record PosWebhookConfig;
}
