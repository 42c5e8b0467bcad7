/*
 * Describes the player comp points exchange report as a tree item. Each read-only override returns
 * a fixed value: the title, the GET_COMP_POINTS_EXCHANGES loading id, the BLCompPointsExchange row
 * type and the BLCompPointsExchangeFilter filter type. It declares no action tree and no default
 * action of its own.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Exchange;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Comppoints
{
    public class CompPointsExchangeDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
        #region Overriden implementation

        public override string Title { get { return "Player comp points exchange"; } }
        public override MethodId LoadingMethodId { get { return MethodIdCM.GET_COMP_POINTS_EXCHANGES; } }
        public override Type TargetObjectType { get { return typeof(BLCompPointsExchange); } }
        public override Type FilterReportType { get { return typeof(BLCompPointsExchangeFilter); } }

        /// <summary>
        /// A new PermissionsInfo is built on every read. Its name is a separate literal from Title,
        /// so editing the title leaves the permission name unchanged.
        /// </summary>
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Comp points exchange (Server Explorer)");

        #endregion
    }
}
