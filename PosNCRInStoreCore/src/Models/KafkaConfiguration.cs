using Confluent.Kafka;

namespace Pos.NCR.InStore.Core.Models;

/// <summary>
/// Configuration settings for Kafka consumer and UDP multicast discovery
/// </summary>
class KafkaConfiguration
{
    /// <summary>
    /// Kafka bootstrap servers (comma-separated)
    /// </summary>
    public string BootstrapServers { get; set; } = "192.168.1.10:9092";
    
    /// <summary>
    /// Consumer group ID
    /// </summary>
    public string GroupId { get; set; } = "eldatec-consumer-group1";
    
    /// <summary>
    /// Kafka topic to consume from
    /// </summary>
    public string Topic { get; set; } = "RESTAURANTEVENTS";
    
    /// <summary>
    /// Auto offset reset policy (earliest, latest, error)
    /// </summary>
    public string AutoOffsetReset { get; set; } = "earliest";
    
    /// <summary>
    /// Session timeout in milliseconds
    /// </summary>
    public int SessionTimeoutMs { get; set; } = 6000;
    
    /// <summary>
    /// Enable auto commit
    /// </summary>
    public bool EnableAutoCommit { get; set; } = true;
    
    /// <summary>
    /// Auto commit interval in milliseconds
    /// </summary>
    public int AutoCommitIntervalMs { get; set; } = 5000;
    
    /// <summary>
    /// UDP multicast group address for discovery
    /// </summary>
    public string MulticastGroupAddress { get; set; } = "230.134.226.241";
    
    /// <summary>
    /// UDP multicast port for receiving responses
    /// </summary>
    public int MulticastPort { get; set; } = 46111;
    
    /// <summary>
    /// UDP discovery timeout in milliseconds
    /// </summary>
    public int DiscoveryTimeoutMs { get; set; } = 5000;
}
