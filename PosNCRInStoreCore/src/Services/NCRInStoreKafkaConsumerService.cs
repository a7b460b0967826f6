/*
 * Consumes messages from a Kafka topic and logs them, after first trying to find broker addresses
 * by UDP multicast. StartKafkaConsumer reads Kafka settings from the proxy's POS configuration and
 * replaces the configured bootstrap servers with any brokers that answered the discovery request.
 * It then builds a SASL OAuthBearer consumer whose tokens come from the same InStoreClient
 * authentication call the health check makes. Consumption runs until the console cancel key is
 * pressed, and each message is processed before its offset is stored. The token callback and the
 * error handler share the one InStoreClient created in the constructor.
 */
using Confluent.Kafka;
using PosProxy.Config.Protos;
using Pos.NCR.InStore.Core.Clients;
using Pos.NCR.InStore.Core.Models;
using Serilog;
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Pos.Sdk;
using System.Collections.Generic;
using System.Threading;

namespace Pos.NCR.InStore.Core.Services
{
    public class NCRInStoreKafkaConsumerService
    {
        private readonly ProxyConfiguration proxy;
        /// <summary>
        /// One client instance serves every token request made by the OAuth callback.
        /// </summary>
        private readonly InStoreClient inStoreClient;

        public NCRInStoreKafkaConsumerService(ProxyConfiguration proxy)
        {
            inStoreClient = new InStoreClient();
            this.proxy = proxy ?? throw new ArgumentNullException(nameof(proxy));
        }

        public async Task StartKafkaConsumer()
        {
            var kafkaConfig = proxy.PosConfig.ToObject<KafkaConfiguration>();

            var discoveredBrokers = await DiscoverKafkaBrokersAsync(kafkaConfig);

            // Discovered brokers take priority: replies "hostA:9092" and "hostB:9092" become
            // "hostA:9092,hostB:9092". With no replies, the configured value is kept.
            if (discoveredBrokers.Count > 0)
            {
                kafkaConfig.BootstrapServers = string.Join(",", discoveredBrokers);
                Log.Logger.Information("Discovered Kafka brokers: " + kafkaConfig.BootstrapServers);
            }
            else
            {
                Log.Logger.Information("No Kafka brokers discovered. Using default: " + kafkaConfig.BootstrapServers);
            }

            // With EnableAutoOffsetStore false, an offset becomes eligible for commit only after
            // StoreOffset, so auto-commit never commits an unprocessed message. AutoOffsetReset
            // Latest starts a group with no committed offset at new messages only.
            var config = new ConsumerConfig
            {
                BootstrapServers = kafkaConfig.BootstrapServers,
                GroupId = kafkaConfig.GroupId,
                SessionTimeoutMs = kafkaConfig.SessionTimeoutMs,
                EnableAutoCommit = kafkaConfig.EnableAutoCommit,
                AutoCommitIntervalMs = kafkaConfig.AutoCommitIntervalMs,
                AutoOffsetReset = AutoOffsetReset.Latest,
                SecurityProtocol = SecurityProtocol.SaslPlaintext,
                SaslMechanism = SaslMechanism.OAuthBearer,
                MaxPollIntervalMs = 120000,
                HeartbeatIntervalMs = 3000,
                EnableAutoOffsetStore = false
            };
            // The refresh handler supplies OAuthBearer tokens whenever the client needs one. The
            // error handler retries the same callback on authentication errors.
            using var consumer = new ConsumerBuilder<Ignore, string>(config)
                .SetOAuthBearerTokenRefreshHandler(OauthCallback)
                .SetErrorHandler(HandleAuthenticateFailure)
                .Build();

            consumer.Subscribe(kafkaConfig.Topic);

            Log.Logger.Information("Kafka consumer started. Listening to topic: " + kafkaConfig.Topic);
            var cancellationTokenSource = new CancellationTokenSource();
            // Setting e.Cancel keeps the process from terminating, so the loop can exit through
            // cancellation and still close the consumer.
            Console.CancelKeyPress += (_, e) =>
            {
                e.Cancel = true;
                cancellationTokenSource.Cancel();
            };
            try
            {
                while (!cancellationTokenSource.Token.IsCancellationRequested)
                {
                    try
                    {
                        // Consume blocks until a message arrives. Cancellation throws
                        // OperationCanceledException, which leaves the loop through the outer
                        // catch.
                        var consumeResult = consumer.Consume(cancellationTokenSource.Token);
                        Log.Logger.Information("Kafka Received message: " + consumeResult.Message.Value);
                        await ProcessKafkaMessageAsync(consumeResult.Message.Value);
                        // ProcessKafkaMessageAsync catches its own exceptions, so a message that
                        // fails to parse still has its offset stored.
                        consumer.StoreOffset(consumeResult);
                    }
                    catch (ConsumeException ex)
                    {
                        // The error is logged and the loop continues with the next Consume.
                        Log.Logger.Error("Kafka Error consuming message: " + ex.Error.Reason);
                    }
                }
            }
            catch (OperationCanceledException)
            {
            }
            finally
            {
                // Close leaves the consumer group before the using declaration disposes the
                // consumer.
                consumer.Close();
            }
        }

        private void OauthCallback(IClient client, string cfg = "")
        {
            try
            {
                // The handler signature is synchronous, so the token request is waited on through
                // Result.
                var response = GenerateAccessToken().Result;
                // A null result means the settings were incomplete or authentication failed.
                // Throwing routes both cases to the failure branch below.
                if (response is null)
                {
                    Log.Logger.Error("Kafka Error in OAuthCallback");
                    throw new Exception("accessToken is null");
                }
                client.OAuthBearerSetToken(response.Token, response.Expiration, response.Principal);
            }
            catch (Exception ex)
            {
                // Reporting failure tells the client no token is available, instead of leaving the
                // refresh unanswered.
                client.OAuthBearerSetTokenFailure("Kafka Failed to set OAuthBearer Token in OAuthCallback");
                Log.Logger.Error(ex, "Kafka Error in OAuthCallback: " + ex.Message);

            }
        }

        private void HandleAuthenticateFailure(IClient client, Confluent.Kafka.Error handleError)
        {
            // Only local authentication errors trigger a new token attempt; other client errors
            // pass through with no action.
            if (handleError.Code == ErrorCode.Local_Authentication)
            {
                OauthCallback(client);
            }
        }
        private async Task<AuthorizationResponse> GenerateAccessToken()
        {
            try
            {
                var posConfig = proxy.PosConfig.ToObject<NCRInStoreIntegrationConfiguration>();
                // inStoreOrdering must be true and the base URLs and handler ID must be non-empty;
                // otherwise null is returned without a log entry.
                if (posConfig is not null && posConfig.inStoreOrdering == true && !string.IsNullOrEmpty(posConfig.authenticationBaseUrl) && !string.IsNullOrEmpty(posConfig.orderBaseUrl) && !string.IsNullOrEmpty(posConfig.handlerId))
                {
                    return await inStoreClient.AuthenticateAsync(posConfig);
                }
            }
            catch (Exception ex)
            {
                Log.Logger.Error(ex, "Kafka Error generating access token: " + ex.Message);
            }
            return null;
        }

        private async Task<List<string>> DiscoverKafkaBrokersAsync(KafkaConfiguration config)
        {
            var discoveredBrokers = new List<string>();

            using var udpClient = new UdpClient();
            udpClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            // ReuseAddress must be set before Bind so other sockets on this host can share the
            // port. Because the socket listens on the group's own port, it also receives its own
            // request, which lacks the broker prefix and is skipped.
            udpClient.Client.Bind(new IPEndPoint(IPAddress.Any, config.MulticastPort));
            udpClient.JoinMulticastGroup(IPAddress.Parse(config.MulticastGroupAddress));

            // Send discovery request
            var requestBytes = Encoding.UTF8.GetBytes("KAFKA_DISCOVERY_REQUEST");
            await udpClient.SendAsync(requestBytes, requestBytes.Length, new IPEndPoint(IPAddress.Parse(config.MulticastGroupAddress), config.MulticastPort));
            Log.Logger.Information("Sent Kafka discovery request via UDP multicast");

            // Wait for responses
            using var discoveryTimeout = new CancellationTokenSource(config.DiscoveryTimeoutMs);
            // The token source cancels after DiscoveryTimeoutMs, ending the receive loop; replies
            // arriving later are not collected.
            discoveredBrokers = await ReceiveMulticastResponsesAsync(udpClient, discoveryTimeout.Token);
            udpClient.DropMulticastGroup(IPAddress.Parse(config.MulticastGroupAddress));

           return discoveredBrokers;
        }

        private async Task<List<string>> ReceiveMulticastResponsesAsync(UdpClient udpClient, CancellationToken cancellationToken)
        {
            var brokers = new List<string>();

            try
            {
                while (!cancellationToken.IsCancellationRequested)
                {
                    // Passing the token makes a pending receive throw OperationCanceledException
                    // when the window closes, instead of waiting forever.
                    var receiveTask = udpClient.ReceiveAsync(cancellationToken);
                    var result = await receiveTask;

                    var response = Encoding.UTF8.GetString(result.Buffer);
                    // Example: "KAFKA_BROKER: hostA:9092 " yields "hostA:9092". Repeats and empty
                    // values are dropped, and payloads without the prefix are ignored.
                    if (response.StartsWith("KAFKA_BROKER:"))
                    {
                        var brokerInfo = response.Substring("KAFKA_BROKER:".Length).Trim();
                        if (!string.IsNullOrEmpty(brokerInfo) && !brokers.Contains(brokerInfo))
                        {
                            brokers.Add(brokerInfo);
                            Log.Logger.Information("Discovered Kafka broker: " + brokerInfo);
                        }
                    }
                }
            }
            catch (OperationCanceledException)
            {
                // Expected when the discovery window times out.
                Log.Logger.Information("Kafka broker discovery window elapsed.");
            }
            catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException)
            {
                // Socket errors or disposal end discovery early, but the brokers gathered so far
                // are still returned.
                Log.Logger.Information("Kafka broker discovery stopped: " + ex.Message);
            }

            return brokers;
        }

        private async Task ProcessKafkaMessageAsync(string message)
        {
            try
            {
                // Deserializing to object only parses and logs the JSON; invalid input is logged
                // and not rethrown.
                var deserializedMessage = System.Text.Json.JsonSerializer.Deserialize<object>(message);
                Log.Logger.Information(string.Format("Processing Kafka message: {0}", deserializedMessage));
            }
            catch (Exception ex)
            {
                Log.Logger.Information("Error processing Kafka message: " + ex.Message);
            }
        }
    }
}
