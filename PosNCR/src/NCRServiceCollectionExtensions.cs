using Microsoft.Extensions.Configuration;
using Pos.NCR;
using Pos.Sdk.PosIntegration;

namespace Microsoft.Extensions.DependencyInjection;

/// <summary>
/// Registers the NCR integration for Pos.Sdk. The clients keep per-request logging state, so none
/// of them is a singleton.
/// </summary>
public static class NCRServiceCollectionExtensions
{
    public static IServiceCollection AddNCRPosIntegration(this IServiceCollection services, IConfiguration configuration)
    {
        services.AddSingleton(configuration.GetSection("WebhookConfig").Get<WebhookConfig>() ?? new WebhookConfig());
        services.AddTransient<NCRMenuClient>();
        services.AddTransient<NCRWebhookClient>();
        services.AddScoped<NCROrderClient>();
        services.AddScoped<IMenuPosIntegration, NCRMenuIntegration>();
        services.AddScoped<IOrderPosIntegration, NCROrderIntegration>();
        services.AddScoped<IPosIntegrationConfigInteractor, NCRConfigInteractor>();
        return services;
    }
}
