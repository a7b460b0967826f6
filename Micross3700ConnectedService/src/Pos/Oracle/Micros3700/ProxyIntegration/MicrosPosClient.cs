/*
 * Connects to the Micros 3700 back end in two ways: over ODBC to its database and over SOAP to its
 * POS API web service. Both are configured from Micros3700IntegrationConfiguration.
 * GetMicros3700OdbcConnection builds an unopened connection, which ExecuteOdbcQuery and
 * CheckPosConnection then open. The static helpers take the configuration on each call, while
 * CheckPosConnection uses the one given to the constructor.
 */
using Micross3700ConnectedService;
using System;
using System.Data;
using System.Data.Odbc;
using System.ServiceModel;
using Serilog;

namespace Pos.Oracle.Micros3700.ProxyIntegration;

/// <summary>
/// This class is used by the Agent for Agent Mediated Integrations 
/// </summary>
public class MicrosPosClient
{
    private readonly Micros3700IntegrationConfiguration micros3700AgentConfig;
    public MicrosPosClient(Micros3700IntegrationConfiguration micros3700AgentConfig)
    {
        this.micros3700AgentConfig = micros3700AgentConfig;
    }

    /// <summary>
    /// This method is used by the Agent for Agent Mediated Integrations to get an OdbcConnection to the Micros3700
    /// </summary>
    public static OdbcConnection GetMicros3700OdbcConnection(Micros3700IntegrationConfiguration micros3700AgentConfig)
    {
        var database = micros3700AgentConfig.Micros3700DatabaseName;
        var sqlAnywhereVersion = micros3700AgentConfig.SqlAnywhereVersion;
        var host = micros3700AgentConfig.Micros3700Host;

        // Username and password are required, and empty strings are rejected as well as null.
        // Host, database and driver version are passed on as they are.
        if ( string.IsNullOrEmpty(micros3700AgentConfig.Micros3700Username) )
        {
            throw new Exception("Agent Config does not contain a valid username. Cannot connect to ODBC without username.");
        }
        var uid = micros3700AgentConfig.Micros3700Username;

        if ( string.IsNullOrEmpty(micros3700AgentConfig.Micros3700Password) )
        {
            throw new Exception("Agent Config does not contain a valid password. Cannot connect to ODBC without password.");
        }
        var pwd = micros3700AgentConfig.Micros3700Password;

        var driver = "{"+sqlAnywhereVersion+"}"; // sample: "{SQL Anywhere 12 64-bit}";
        var connectionString = $"Driver={driver};host={host};databasename={database};uid={uid};pwd={pwd};";

        // The connection is returned unopened; the caller opens it and is responsible for closing
        // or disposing it.
        var odbcConnection = new System.Data.Odbc.OdbcConnection(connectionString);
        return odbcConnection;
    }
    
    public async static Task<DataTable> ExecuteOdbcQuery(Micros3700IntegrationConfiguration micros3700AgentConfig, string query)
    {
        var dataTable = new System.Data.DataTable();

        OdbcConnection odbcConnection = GetMicros3700OdbcConnection(micros3700AgentConfig);
        System.Data.Odbc.OdbcCommand dbCommand = new System.Data.Odbc.OdbcCommand(query, odbcConnection);
        dbCommand.CommandType = System.Data.CommandType.Text;
        // Opening happens before the try, so a failed open is not logged and does not reach the
        // finally block.
        await odbcConnection.OpenAsync();
        try
        {
            var reader = await  dbCommand.ExecuteReaderAsync();
            // Load reads every row the reader returns into the in-memory table before the
            // connection is closed.
            dataTable.Load(reader);
        }
        catch (Exception e)
        {
            // The query text and the exception are logged, and then the bare throw rethrows the
            // same exception with its stack trace.
            Log.Logger.Error($"Error Executing ODBC. Query: {query}. Error: {e}");
            throw;
        }
        finally
        {
            if (odbcConnection.State != System.Data.ConnectionState.Closed)
            {
                await odbcConnection.CloseAsync();
            }
        }
        return dataTable;
    }
    
    public static ResPosApiWebServiceSoapClient GetMicrosSoapApiClient(Micros3700IntegrationConfiguration micros3700AgentConfig)
    {
        var posApiAddress = micros3700AgentConfig.Micros3700PosApiAddress;
        var binding = new BasicHttpBinding(BasicHttpSecurityMode.TransportCredentialOnly);
        // 5 * 1024 * 1024 allows replies of up to 5,242,880 bytes, and TimeSpan(0, 0, 2, 30) is 0
        // days, 0 hours, 2 minutes and 30 seconds.
        binding.MaxReceivedMessageSize = 5 * 1024 * 1024;
        binding.SendTimeout = new TimeSpan(0, 0, 2, 30);
        // new Uri throws if the configured address is null or is not an absolute URI.
        var endpointAddress = new EndpointAddress(new Uri(posApiAddress));
        var client = new ResPosApiWebServiceSoapClient(binding, endpointAddress);
        return client;
    }

    /// <summary>
    /// Succeeds only if the ODBC connection opens; the opened connection is then closed and not returned.
    /// </summary>
    public async Task CheckPosConnection()
    {
        using var odbcConnection = GetMicros3700OdbcConnection(micros3700AgentConfig);
        await odbcConnection.OpenAsync();
    }
}
