// Hand-written constructors of the view-model messages generated from Protos/proto/proxy_action.proto.

namespace IntegrationProxy.Proto.Protos
{
    public sealed partial class ProxyConfigurationVM
    {
        /// <summary>
        /// Copies the stored configuration into the view model; EnvironmentUrl is not touched here
        /// and is set by the caller.
        /// </summary>
        public ProxyConfigurationVM(PosProxy.Config.Protos.ProxyConfiguration model)
        {
            CompanyId = model.CompanyId;
            LocationId = model.LocationId;
            LocationName = model.LocationName;
            // The enum is cast by numeric value, so the two POS type enums must keep matching
            // numbers for each member.
            PosType = (global::IntegrationProxy.Proto.Protos.PosType)model.PosType;
            // A generated map field has no setter, so the model's entries are added into the
            // still-empty map.
            PosConfig.Add(model.PosConfig);
            // Without a transformation, the view-model field stays unset.
            if(model.MenuTransformation != null)
            {
                MenuTransformation = new MenuTransformationVM(model.MenuTransformation);
            }
        }
    }

    public sealed partial class SyncHistoryVM
    {
        /// <summary>
        /// All four syncs are converted with no null check, so each detail in the model must be
        /// set, because SyncDetailVM reads from its model directly.
        /// </summary>
        public SyncHistoryVM(global::IntegrationProxy.Core.Models.SyncHistory model)
        {
            ConfigSync = new global::IntegrationProxy.Proto.Protos.SyncDetailVM(model.ConfigSync);
            MenuSync = new global::IntegrationProxy.Proto.Protos.SyncDetailVM(model.MenuSync);
            LogSync = new global::IntegrationProxy.Proto.Protos.SyncDetailVM(model.LogSync);
            Item86Sync = new global::IntegrationProxy.Proto.Protos.SyncDetailVM(model.Item86Sync);
        }
    }

    public sealed partial class SyncDetailVM
    {
        /// <summary>
        /// A sync that has not run yet, or has no next run, leaves its time unset.
        /// </summary>
        public SyncDetailVM(global::IntegrationProxy.Core.Models.SyncHistoryDetail model)
        {
            SyncName = model.SyncName;
            if (model.LastSync.HasValue)
            {
                // Timestamp.FromDateTime accepts only UTC values, hence the conversion;
                // ToUniversalTime treats an Unspecified kind as local, so local 10:00 at UTC+2
                // becomes 08:00Z.
                LastSync = global::Google.Protobuf.WellKnownTypes.Timestamp.FromDateTime(model.LastSync.Value.ToUniversalTime());
            }
            if (model.NextSync.HasValue)
            {
                NextSync = global::Google.Protobuf.WellKnownTypes.Timestamp.FromDateTime(model.NextSync.Value.ToUniversalTime());
            }
        }
    }

    public sealed partial class MenuTransformationVM
    {
        /// <summary>
        /// Copies the transformation text and both workflow names unchanged.
        /// </summary>
        public MenuTransformationVM(PosProxy.Config.Protos.MenuTransformation model)
        {
            Transformation = model.Transformation;
            MenuWorkflowName = model.MenuWorkflowName;
            OrderWorkflowName = model.OrderWorkflowName;
        }
    }

    public sealed partial class DashboardVM
    {
        /// <summary>
        /// The environment URL travels inside the configuration view model; without a configuration
        /// it is left out.
        /// </summary>
        public DashboardVM(global::IntegrationProxy.Core.Models.Dashboard model)
        {
            if (model.ProxyConfiguration != null)
            {
                ProxyConfiguration = new ProxyConfigurationVM(model.ProxyConfiguration) { EnvironmentUrl = model.EnvironmentUrl };
            }
            // This runs even when there is no configuration, so model.SyncHistory must always be
            // set.
            SyncHistory = new SyncHistoryVM(model.SyncHistory);
            Status = model.Status;
        }
    }
}
