/*
 * Chooses the POS-specific menu, order and health implementations for the proxy. The PosType is
 * read from the stored proxy configuration on every call, and no choice is cached here. Each kind
 * of integration has its own switch, and a type without a case throws. GetProxyIntegration and
 * GetMenuIntegration wrap the chosen menu connector in ProxyIntegration together with the
 * configuration, identity and action services. SupportsLocalMenuSync decides whether
 * GetProxyIntegration asks for a menu connector at all.
 */
using System.Net.Http;
using IntegrationProxy.Core.Services;
using POS.VallaRen.ProxyIntegration;
using PosProxy.Config.Protos;
using Pos.EvraVik.Core.ProxyIntegration;
using Pos.PixelPoint.Core.ProxyIntegration;
using Microsoft.Extensions.Logging;
using Pos.NCR.InStore.Core.ProxyIntegration;
using Pos.Oracle.Simphony.Gen2.Core.ProxyIntegration;
using Pos.Sdk.ProxyIntegration;
using Pos.Mulesoft.Core.ProxyIntegration;
using Microsoft.Extensions.Configuration;

namespace IntegrationProxy.Core.Services
{
    public class IntegrationFactory
    {
        private IHttpClientFactory _httpClientFactory;
        private IConfigurationService _configService;
        private IActionService _actionService;
        private IdentityService _identityService;
        /// <summary>
        /// The same EventService instance is passed to every connector that takes one.
        /// </summary>
        private EventService _posEventWorker;
        private readonly ILoggerFactory _loggerFactory;
        /// <summary>
        /// Holds the application's IConfiguration settings, which only the PixelPoint connectors
        /// receive; the stored proxy configuration is read through _configService instead.
        /// </summary>
        private readonly IConfiguration _configurationService;

        public IntegrationFactory(IHttpClientFactory httpClientFactory, IConfigurationService configService, IActionService actionService, IdentityService identityService, EventService posEventWorker, ILoggerFactory loggerFactory, IConfiguration configuration)
        {
            _httpClientFactory = httpClientFactory;
            _configService = configService;
            _actionService = actionService;
            _identityService = identityService;
            _posEventWorker = posEventWorker;
            _loggerFactory = loggerFactory;
            _configurationService = configuration;
        }

        public IProxyIntegration GetProxyIntegration()
        {
            // Log uploads need no menu connector, so POS types without one get none here; the menu
            // integration below still throws for them.
            return new ProxyIntegration(SupportsLocalMenuSync() ? GetMenuProxyIntegration() : null, _configService, _identityService, _actionService);
        }

        public IMenuProxyIntegration GetMenuIntegration()
        {
            // Unlike GetProxyIntegration, this always asks for a menu connector, so it throws for
            // any type without a menu case.
            return new ProxyIntegration(GetMenuProxyIntegration(), _configService, _identityService, _actionService);
        }

        private IMenuProxyIntegration GetMenuProxyIntegration()
        {
            var config = _configService.Read();
            // Five POS types have a menu connector; Mulesoft, Simphony Gen2 and NCR Select have
            // none and reach the default.
            switch (config?.PosType)
            {
                case PosType.MicrosSimphonyV1:
                    {
                        return new Pos.Oracle.Micros3700.ProxyIntegration.Micros3700ProxyMenuIntegration();
                    }
                case PosType.OracleSimphonyGen1:
                    {
                        // Of the menu connectors, only Simphony Gen1 and PixelPoint receive the
                        // EventService; the other three are built without dependencies.
                        return new Pos.Oracle.Simphony.Gen1.ProxyIntegrations.SimphonyProxyMenuIntegration(_posEventWorker);
                    }
                case PosType.VallaRen:
                    {
                        return new VallaRenProxyMenuIntegration();
                    }
                case PosType.EvraVik:
                    {
                        return new EvraVikProxyMenuIntegration();
                    }
                case PosType.PixelPoint:
                    {
                        return new PixelPointProxyMenuIntegration(_posEventWorker, _httpClientFactory, _configurationService);
                    }
                default:
                    // The thrown exception is a plain Exception with the POS type in its message.
                    throw new Exception($"Integration not found. {config.PosType}");
            }
        }

        public IOrderProxyIntegration GetOrderProxyIntegration()
        {
            var config = _configService.Read();
            // The order switch covers all eight types named in this class, including the three
            // without a menu connector.
            switch (config?.PosType)
            {
                case PosType.MicrosSimphonyV1:
                    {
                        return new Pos.Oracle.Micros3700.ProxyIntegration.Micros3700ProxyOrderIntegration();
                    }
                case PosType.OracleSimphonyGen1:
                    {
                        return new Pos.Oracle.Simphony.Gen1.ProxyIntegrations.SimphonyProxyOrderIntegration(_posEventWorker);
                    }
                case PosType.VallaRen:
                    {
                        // The VallaRen and EvraVik order connectors also get the logger factory;
                        // PixelPoint gets the HTTP client factory and the application settings.
                        return new VallaRenProxyOrderIntegration(_posEventWorker,_loggerFactory);
                    }
                case PosType.EvraVik:
                    {
                        return new EvraVikProxyOrderIntegration(_posEventWorker, _loggerFactory);
                    }
                case PosType.PixelPoint:
                    {
                        return new PixelPointProxyOrderIntegration(_posEventWorker, _httpClientFactory, _configurationService);
                    };
                case PosType.NcrSelect:
                    {
                        return new NCRInStoreProxyOrderIntegration(_posEventWorker);
                    }
                case PosType.OracleSimphonyGen2:
                    {
                        return new SimphonyProxyOrderIntegration(_posEventWorker);
                    }
                case PosType.Mulesoft:
                    {
                        return new MulesoftProxyOrderIntegration(_posEventWorker);
                    }
                default:
                    throw new Exception($"Integration not found. {config.PosType}");
            }
        }

        public IHealthProxyIntegration GetHealthProxyIntegration()
        {
            var config = _configService.Read();
            // MicrosSimphonyV1 has no health case, so for that type this throws as well.
            switch (config?.PosType)
            {
                case PosType.OracleSimphonyGen1:
                    {
                        return new Pos.Oracle.Simphony.Gen1.Core.ProxyIntegrations.Health.SimphonyConnectionHealth();
                    }
                case PosType.VallaRen:
                    {
                        return new SyreBexConnectionHealth();
                    }
                case PosType.EvraVik:
                    {
                        return new EvraVikConnectionHealth();
                    }
                case PosType.PixelPoint:
                    {
                        // PixelPoint's health check takes only the HTTP client factory.
                        return new PixelPointConnectionHealth(_httpClientFactory);
                    }
                case PosType.NcrSelect:
                    {
                        return new NCRInStoreConnectionHealth();
                    }
                case PosType.OracleSimphonyGen2:
                    {
                        return new SimphonyGen2ConnectionHealth(_posEventWorker);
                    }
                case PosType.Mulesoft:
                    {
                        return new MulesoftConnectionHealth(_posEventWorker);
                    }
                default:
                    // With no configuration, the message ends without a type name.
                    throw new Exception($"Integration not found. {config?.PosType}");
            }
        }

        /// <summary>
        /// Whether the configured POS type keeps a local menu in sync; Mulesoft, Simphony Gen2 and NCR Select do not.
        /// </summary>
        public bool SupportsLocalMenuSync()
        {
            var config = _configService.Read();
            // Only the three named types turn local menu sync off; any other value, including a
            // null configuration, turns it on.
            return config?.PosType switch
            {
                PosType.Mulesoft => false,
                PosType.OracleSimphonyGen2 => false,
                PosType.NcrSelect => false,
                _ => true
            };
        }
    }
}
