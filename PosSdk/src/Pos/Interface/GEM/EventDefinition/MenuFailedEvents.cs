using System;

namespace Pos.Interface.GEM.EventDefinition
{
    /// <summary>
    /// Reports that reading the 86 (sold out) list from the POS failed.
    /// </summary>
    public class GetItem86Failed : PosEvents
    {
        public GetItem86Failed(Exception ex, object integrationConfig, object data)
            : base("Menu", "GetItem86Failed", new { Exception = ex, IntegrationConfig = integrationConfig, Data = data }, ex?.Message, "", EventLogLevel.Error)
        {
        }
    }

    /// <summary>
    /// Reports that reading the menu from the POS failed.
    /// </summary>
    public class GetMenuFailed : PosEvents
    {
        public GetMenuFailed(Exception ex, object integrationConfig, object data)
            : base("Menu", "GetMenuFailed", new { Exception = ex, IntegrationConfig = integrationConfig, Data = data }, ex?.Message, "", EventLogLevel.Error)
        {
        }
    }
}
