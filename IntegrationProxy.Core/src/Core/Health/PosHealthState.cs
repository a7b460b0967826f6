/*
 * Holds the last POS connection health result and the local time it was recorded; SetResult sets
 * both together.
 */
using Pos.Sdk.ProxyIntegration;
using System;

namespace IntegrationProxy.Core.Health
{
    public class PosHealthState
    {
        public DateTime? LastCheck;
        public ConnectionHealthResult Result;

        public void SetResult(ConnectionHealthResult result)
        {
            Result = result;
            LastCheck = DateTime.Now;
        }
    }
}
