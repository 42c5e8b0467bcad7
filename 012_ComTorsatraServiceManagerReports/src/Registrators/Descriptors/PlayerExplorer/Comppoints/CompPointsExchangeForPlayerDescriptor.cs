/*
 * Describes a player's comp points exchange history: BLPlayerCompPointsExchange rows loaded with
 * GET_COMP_POINTS_EXCHANGES under a BLCompPointsExchangeFilter. It overrides only the title,
 * loading, type and permission members, so display and actions follow the base class.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Exchange;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.Comppoints
{
    public class CompPointsExchangeForPlayerDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overrides of ReportDescriptor

        public override string Title => "Comp points exchange";

        public override MethodId LoadingMethodId
            => MethodIdCM.GET_COMP_POINTS_EXCHANGES;

        public override Type TargetObjectType => typeof(BLPlayerCompPointsExchange);

        /// <summary>
        /// The filter type is imported from the global cashier comp points settings namespace.
        /// </summary>
        public override Type FilterReportType => typeof(BLCompPointsExchangeFilter);

        public override PermissionsInfo PermissionsInfo
           => new PermissionsInfo("Player comp points exchange (Player Explorer)");

        #endregion
    }
}
