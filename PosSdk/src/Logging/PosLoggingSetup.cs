/*
 * Turns a PosLoggingConfig into a Serilog logger. A null config gives a console-only logger.
 * Otherwise BuildConfiguration sets levels and overrides, then adds file sinks, Azure Blob sinks
 * only when both a SAS token and a service URI are set, a console sink, and optional Application
 * Insights and Sentry sinks. File and blob destinations each get a main sink at the configured
 * default level and a separate sink restricted to Error.
 */
using Azure;
using Azure.Storage.Blobs;
using Microsoft.ApplicationInsights.Extensibility;
using Serilog;
using Serilog.Configuration;
using Serilog.Core;
using Serilog.Events;
using Serilog.Extensions.Logging;
using Serilog.Sinks.ApplicationInsights.TelemetryConverters;
using System;
using System.IO;

namespace Pos.Sdk.Logging
{
    public static class PosLoggingSetup
    {
        /// <summary>
        /// posLogFolder is used only as the folder prefix for blob names. A null config makes the
        /// other arguments irrelevant.
        /// </summary>
        public static Logger CreateDefaultLogger(PosLoggingConfig loggingConfig, string posLogFolder, bool sentrySerilogSinkEnabled = true, string appInsightsConnectionString = null)
        {
            if (loggingConfig == null)
            {
                return createConsoleOnlyLogger();
            }

            LoggerConfiguration logConfig = BuildConfiguration(loggingConfig, posLogFolder, sentrySerilogSinkEnabled, appInsightsConnectionString);
            return logConfig.CreateLogger();
        }

        /// <summary>
        /// Requires non-null MinimumLevel, MinimumLevel.Override, FileStorage, and its LogFile and
        /// ErrorFile, or it throws NullReferenceException. AzureBlobStorage may be null.
        /// </summary>
        internal static LoggerConfiguration BuildConfiguration(
            PosLoggingConfig loggingConfig,
            string posLogFolder,
            bool sentrySerilogSinkEnabled,
            string appInsightsConnectionString)
        {
            LoggerConfiguration logConfig = new LoggerConfiguration();

            // Lower the logger's global minimum so sinks with lower limits receive debug/verbose events.
            if (loggingConfig.MinimumLevel.Default < LogEventLevel.Information)
            {
                // Serilog's global minimum defaults to Information. For example, Default = Debug
                // sets it to Debug. Default = Warning leaves it at Information, and each sink's
                // own Warning restriction does the filtering.
                logConfig.MinimumLevel.Is(loggingConfig.MinimumLevel.Default);
            }

            foreach (var keyValue in loggingConfig.MinimumLevel.Override)
            {
                // Overrides replace the global minimum for matching source contexts, so a
                // namespace can be raised or lowered independently.
                logConfig.MinimumLevel.Override(keyValue.Key, keyValue.Value);
            }

            // Local File logging
            configureWriteToFile(logConfig, loggingConfig.MinimumLevel.Default, loggingConfig.FileStorage.LogFile);
            // The error file receives only Error and Fatal events, whatever the default level.
            configureWriteToFile(logConfig, LogEventLevel.Error, loggingConfig.FileStorage.ErrorFile);

            // Blob Storage
            if (loggingConfig != null)
            {
                // Both values must be non-null. An empty ServiceUri still passes this check and
                // then throws UriFormatException in the Uri constructor.
                if (loggingConfig.AzureBlobStorage?.SasToken != null)
                {
                    if (loggingConfig.AzureBlobStorage?.ServiceUri != null)
                    {
                        AzureSasCredential credential = new AzureSasCredential(loggingConfig.AzureBlobStorage.SasToken);
                        // One client is shared by the main blob sink and the error blob sink.
                        BlobServiceClient blobServiceClient = new BlobServiceClient(new Uri(loggingConfig.AzureBlobStorage.ServiceUri), credential);

                        configureWriteToBlob(
                            logConfig,
                            loggingConfig.MinimumLevel.Default,
                            blobServiceClient,
                            loggingConfig.AzureBlobStorage.StorageContainerName,
                            loggingConfig.AzureBlobStorage.LogFile,
                            posLogFolder);

                        configureWriteToBlob(
                            logConfig,
                            LogEventLevel.Error,
                            blobServiceClient,
                            loggingConfig.AzureBlobStorage.StorageContainerName,
                            loggingConfig.AzureBlobStorage.ErrorFile,
                            posLogFolder);
                    }
                }
            }

            // Verbose here means the console receives everything the global minimum and overrides
            // let through.
            logConfig.WriteTo.Console(
                LogEventLevel.Verbose,
                outputTemplate: "[{Timestamp:HH:mm:ss} {Level:u3}] {Message:lj}{NewLine}{Exception}");

            if (!string.IsNullOrWhiteSpace(appInsightsConnectionString))
            {
                var telementryConfig = new TelemetryConfiguration
                {
                    ConnectionString = appInsightsConnectionString
                };

                // Events become Application Insights trace telemetry, filtered at the same default
                // level as the main file.
                logConfig.WriteTo.ApplicationInsights(telementryConfig,
                    new TraceTelemetryConverter(),
                    restrictedToMinimumLevel: loggingConfig.MinimumLevel.Default);
            }

            if (sentrySerilogSinkEnabled)
            {
                logConfig.WriteTo.Sentry(o =>
                {
                    // The sink does not initialize the Sentry SDK itself, so events reach Sentry
                    // only if the SDK is initialized separately.
                    o.InitializeSdk = false;
                });
            }

            return logConfig;
        }

        private static void configureWriteToFile(LoggerConfiguration logConfig, LogEventLevel logEventLevel, PosLoggingConfig.FileLoggingConfig.FileArgs fileArgs)
        {
            // The file rolls daily, and only the most recent RetainedFileCountLimit files are
            // kept.
            logConfig.WriteTo.File(
                path: fileArgs.Path,
                restrictedToMinimumLevel: logEventLevel,
                outputTemplate: fileArgs.OutputTemplate,
                rollingInterval: RollingInterval.Day,
                retainedFileCountLimit: fileArgs.RetainedFileCountLimit);
        }

        private static void configureWriteToBlob(
            LoggerConfiguration logConfig,
            LogEventLevel logEventLevel,
            BlobServiceClient blobServiceClient,
            string storageContainerName,
            PosLoggingConfig.AzureBlobForLoggingConfig.BlobArgs blobArgs,
            string posLogFolder)
        {
            // For example, folder "store12" and FileName "log.txt" give "store12/log.txt" on Unix,
            // with a backslash on Windows. A rooted FileName makes Path.Combine drop the folder.
            var path = Path.Combine(posLogFolder, blobArgs.FileName);

            logConfig.WriteTo.AzureBlobStorage(
                restrictedToMinimumLevel: logEventLevel,
                blobServiceClient: blobServiceClient, storageContainerName: storageContainerName, storageFileName: path,
                writeInBatches: blobArgs.WriteInBatches, period: blobArgs.Period, batchPostingLimit: blobArgs.BatchPostingLimit,
                bypassBlobCreationValidation: true
            );
        }

        /// <summary>
        /// No global minimum is set here, so Information stays in effect, and Debug and Verbose
        /// events are dropped despite the Verbose sink restriction.
        /// </summary>
        private static Logger createConsoleOnlyLogger()
        {
            var logConfig = new LoggerConfiguration();

            logConfig.WriteTo.Console(
                LogEventLevel.Verbose,
                outputTemplate: "[{Timestamp:HH:mm:ss} {Level:u3}] {Message:lj}{NewLine}{Exception}");

            return logConfig.CreateLogger();
        }
    }
}
