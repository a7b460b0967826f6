namespace Pos.Sdk
{
    /// <summary>
    /// Interface IPosSdkConfigService
    /// </summary>
    public interface IPosSdkConfigService
    {
        /// <summary>
        /// Gets the self host URL.
        /// </summary>
        /// <returns>System.String.</returns>
        string GetSelfHostUrl();
    }
}
