using Eldatec.Pos.Agent.Client;

namespace IntegrationProxy.Core
{
    /// <summary>
    /// Builds an agent client for the given base address; the authorization token may be left out.
    /// </summary>
    public interface IPosServiceAgentClientFactory
    {
        PosServiceAgentClient Create(Uri baseUri, string authorizationToken = null);
    }

    /// <summary>
    /// Shared status codes and retry count for proxy web calls.
    /// </summary>
    public static class ProxyWebConstants
    {
        public const int SUCCESS_CODE = 0;
        public const int ERROR_CODE = 1;
        public const int NUM_RETRIES = 3;
    }

    /// <summary>
    /// Where the agent keeps its files: under the user's application-data folder (on Linux
    /// $XDG_CONFIG_HOME or ~/.config), so a run or test can place it.
    /// </summary>
    public static class ProxyConstants
    {
        public static readonly string ROOT_FOLDER = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create), "Eldatec", "IntegrationProxy");
    }

    /// <summary>
    /// The body of the /version reply.
    /// </summary>
    public class Result<T>(T data)
    {
        public T Data { get; } = data;
    }
}
