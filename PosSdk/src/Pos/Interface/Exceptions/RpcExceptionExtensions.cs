/*
 * Rebuilds a POS connector exception from a gRPC failure's trailers. It returns null when there is
 * no exception_type trailer. Otherwise it gathers all trailers into a string dictionary and passes
 * it, with the type, to the factory.
 */
using Grpc.Core;
using System;
using System.Collections.Generic;
using System.Text;
using Eldatec.Pos.Data.Exceptions;

namespace Pos.Interface.Exceptions
{
    public static class RpcExceptionExtensions
    {
        public static IPosConnectorException GetPosConnectorException(this RpcException rpcException)
        {
            string type = rpcException.Trailers.GetValue("exception_type");
            if (type == null)
                return null;

            Dictionary<string, string> data = new Dictionary<string, string>();
            foreach (Metadata.Entry entry in rpcException.Trailers)
            {
                // Binary gRPC headers end in "-bin". The suffix is stripped and the bytes are
                // decoded as UTF-8, so "message-bin" becomes key "message". The binary entry uses
                // the indexer and the text entry uses TryAdd, so the binary value wins in either
                // order. The exception_type entry itself is also copied into data.
                if (entry.Key.EndsWith("-bin"))
                {
                    string key = entry.Key.Substring(0, entry.Key.Length - 4);
                    data[key] = Encoding.UTF8.GetString(entry.ValueBytes);
                }
                else if (entry.Value != null)
                {
                    data.TryAdd(entry.Key, entry.Value);
                }
            }

            return PosConnectorExceptionFactory.CreateExceptionFromData(data, type);
        }
    }
}
