/*
 * Exposes the connector's own host URL, read from configuration.
 */
namespace Pos.Sdk
{
    public interface IPosSdkConfigService
    {
        string GetSelfHostUrl();
    }
}
