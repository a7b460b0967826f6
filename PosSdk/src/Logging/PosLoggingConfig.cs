/*
 * Holds logging settings as plain settable properties: a default minimum level with per-source
 * overrides, Azure Blob sink settings and local file sink settings. The setup code uses the
 * default level for the main file, blob and Application Insights sinks, and Error for the error
 * file and error blob.
 */
using Serilog.Events;
using System;
using System.Collections.Generic;

namespace Pos.Sdk.Logging
{
    public class PosLoggingConfig
    {
        public class LoggingMinimumLevel
        {
            public LogEventLevel Default { get; set; }
            /// <summary>
            /// Keys are source-context prefixes passed one by one to Serilog's
            /// MinimumLevel.Override. The setup loop reads this property, so it must be non-null
            /// whenever a config is supplied.
            /// </summary>
            public Dictionary<string, LogEventLevel> Override { get; set; }
        }

        public class AzureBlobForLoggingConfig
        {
            public class BlobArgs
            {
                public string FileName { get; set; }
                public bool WriteInBatches { get; set; }
                /// <summary>
                /// Flush interval for batched blob writes; read together with BatchPostingLimit
                /// when WriteInBatches is true.
                /// </summary>
                public TimeSpan Period { get; set; }
                public int BatchPostingLimit { get; set; }
            }

            public string SasToken { get; set; }
            public string ServiceUri { get; set; }
            public string StorageContainerName { get; set; }

            public BlobArgs LogFile { get; set; }
            public BlobArgs ErrorFile { get; set; }
        }

        public class FileLoggingConfig
        {
            public class FileArgs
            {
                public string Path { get; set; }
                public string OutputTemplate { get; set; }
                public string RollingInterval { get; set; }
                /// <summary>
                /// Serilog's file sink rejects values below 1, so 0 here makes logger construction
                /// throw.
                /// </summary>
                public int RetainedFileCountLimit { get; set; }
            }

            public FileArgs LogFile { get; set; }
            public FileArgs ErrorFile { get; set; }
            public FileArgs KioskFile { get; set; }
        }

        public LoggingMinimumLevel MinimumLevel { get; set; }
        public AzureBlobForLoggingConfig AzureBlobStorage { get; set; }
        public FileLoggingConfig FileStorage { get; set; }
    }
}
