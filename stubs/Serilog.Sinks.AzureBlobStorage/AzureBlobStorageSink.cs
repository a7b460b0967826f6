// Stands in for the Serilog.Sinks.AzureBlobStorage package (not served here): the
// WriteTo.AzureBlobStorage(...) overload Pos.Sdk calls. Log lines are appended to an append blob
// through the served Azure.Storage.Blobs client.
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Specialized;
using Serilog.Configuration;
using Serilog.Core;
using Serilog.Events;
using Serilog.Formatting.Display;
using System.Text;

namespace Serilog.Sinks.AzureBlobStorage
{
    internal sealed class AzureBlobStorageSink : ILogEventSink, IBatchedLogEventSink
    {
        private readonly BlobContainerClient container;
        private readonly AppendBlobClient blob;
        private readonly MessageTemplateTextFormatter formatter;
        private readonly bool bypassBlobCreationValidation;
        private readonly object gate = new();
        private bool created;

        public AzureBlobStorageSink(BlobServiceClient blobServiceClient, string storageContainerName, string storageFileName, string outputTemplate, bool bypassBlobCreationValidation)
        {
            container = blobServiceClient.GetBlobContainerClient(storageContainerName ?? "logs");
            // Unlike the Serilog.Sinks.AzureBlobStorage package, which expands date placeholders
            // such as {yyyy}, {MM} and {dd} in the file name to roll over to a new blob, this stub
            // writes every event to the single blob named here.
            blob = container.GetAppendBlobClient(storageFileName ?? "log.txt");
            formatter = new MessageTemplateTextFormatter(outputTemplate ?? "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}");
            this.bypassBlobCreationValidation = bypassBlobCreationValidation;
        }

        public void Emit(LogEvent logEvent) => Append(new[] { logEvent });

        public Task EmitBatchAsync(IReadOnlyCollection<LogEvent> batch)
        {
            Append(batch);
            return Task.CompletedTask;
        }

        private void Append(IEnumerable<LogEvent> events)
        {
            var text = new StringWriter();
            foreach (var logEvent in events)
            {
                formatter.Format(logEvent, text);
            }

            lock (gate)
            {
                if (!created)
                {
                    // A SAS token may not allow creating the container; with the bypass flag that
                    // failure is ignored and the container is taken to exist.
                    try
                    {
                        container.CreateIfNotExists();
                    }
                    catch when (bypassBlobCreationValidation)
                    {
                    }
                    blob.CreateIfNotExists();
                    created = true;
                }

                using var stream = new MemoryStream(Encoding.UTF8.GetBytes(text.ToString()));
                blob.AppendBlock(stream);
            }
        }
    }
}

namespace Serilog
{
    public static class LoggerConfigurationAzureBlobStorageExtensions
    {
        public static LoggerConfiguration AzureBlobStorage(
            this LoggerSinkConfiguration loggerConfiguration,
            BlobServiceClient blobServiceClient,
            LogEventLevel restrictedToMinimumLevel = LevelAlias.Minimum,
            string storageContainerName = null,
            string storageFileName = null,
            string outputTemplate = null,
            bool writeInBatches = false,
            TimeSpan? period = null,
            int? batchPostingLimit = null,
            bool bypassBlobCreationValidation = false)
        {
            var sink = new Sinks.AzureBlobStorage.AzureBlobStorageSink(blobServiceClient, storageContainerName, storageFileName, outputTemplate, bypassBlobCreationValidation);
            if (!writeInBatches)
            {
                return loggerConfiguration.Sink(sink, restrictedToMinimumLevel);
            }

            return loggerConfiguration.Sink(sink, new BatchingOptions
            {
                BufferingTimeLimit = period > TimeSpan.Zero ? period.Value : TimeSpan.FromSeconds(2),
                BatchSizeLimit = batchPostingLimit > 0 ? batchPostingLimit.Value : 50
            }, restrictedToMinimumLevel);
        }
    }
}
