/*
 * Creates SOAP clients for the POS web service endpoint under /egateway. One client uses plain
 * HTTP at a configured host and port, and the other uses HTTPS at a fixed host. Both clients raise
 * the message, string and array limits to 1073741824 bytes (2^30, one gigabyte) so that large
 * configuration reads are not rejected. The static builders return UriBuilder objects for an HTTP
 * address and an HTTPS address without creating a client.
 */
using System.ServiceModel;
using System.Xml;
using SimphonyPosApiWeb;

namespace Pos.Oracle.Simphony.Gen1.ProxyIntegrations;

public class SimphonyConnection
{
    public SimphonyPosAPIWebSoapClient GetSimphonySoapClient(
        SimphonyIntegrationConfiguration simphonyIntegrationConfiguration)
    {
        var builder = new UriBuilder(scheme: "http", simphonyIntegrationConfiguration.SimphonyApiHost,
            simphonyIntegrationConfiguration.SimphonyApiPort, "/egateway/simphonyposapiweb.asmx");
        
        // TransportCredentialOnly sends HTTP-level client credentials over the plain HTTP
        // connection without encrypting the traffic.
        var binding = new BasicHttpBinding(BasicHttpSecurityMode.TransportCredentialOnly)
        {
            MaxReceivedMessageSize = 1073741824, // 1gb
            ReaderQuotas = new XmlDictionaryReaderQuotas
            {
                MaxStringContentLength = 1073741824,
                MaxArrayLength = 1073741824
            }
        };

        var endpoint = new EndpointAddress(builder.Uri);
        return new SimphonyPosAPIWebSoapClient(binding, endpoint);
    }
    
    public SimphonyPosAPIWebSoapClient GetSimphonyHttpsSoapClient()
    {
        // A port of -1 makes UriBuilder drop the explicit port, so the HTTPS default of 443
        // applies.
        var builder = new UriBuilder("https://simphony-tunnel-a.example/egateway/simphonyposapiweb.asmx") { Scheme = "https", Port = -1 };
        
        var binding = new BasicHttpsBinding()
        {
            MaxReceivedMessageSize = 1073741824, // 1gb
            ReaderQuotas = new XmlDictionaryReaderQuotas
            {
                MaxStringContentLength = 1073741824,
                MaxArrayLength = 1073741824
            }
        };

        var endpoint = new EndpointAddress(builder.Uri);
        return new SimphonyPosAPIWebSoapClient(binding, endpoint);
    }
    
    public static UriBuilder BuildUrl(SimphonyIntegrationConfiguration simphonyIntegrationConfiguration)
    {
        return new UriBuilder(scheme: "http", simphonyIntegrationConfiguration.SimphonyApiHost,
            simphonyIntegrationConfiguration.SimphonyApiPort, "/egateway/simphonyposapiweb.asmx");
    }
    
    public static UriBuilder BuildUrlHttps(SimphonyIntegrationConfiguration simphonyIntegrationConfiguration)
    {
        return new UriBuilder("https://simphony-tunnel-b.example/egateway/simphonyposapiweb.asmx") { Scheme = "https", Port = -1 };
    }
}
