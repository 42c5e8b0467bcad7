/*
 * Describes the comp points summary as a card backed by BLCompPointsSummary and loaded with
 * GET_COMP_POINTS_SUMMARY, with no action tree of its own.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Summary;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Comppoints
{
    public class CompPointsSummaryDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overriden implementation

        public override string Title => "Summary";
        public override bool IsShowAsCard => true;
        public override MethodId LoadingMethodId => MethodIdCM.GET_COMP_POINTS_SUMMARY;
        public override Type TargetObjectType => typeof(BLCompPointsSummary);
        /// <summary>
        /// Unlike the settings card, this card keeps a real filter, BLCompPointsWalletFilter from
        /// the common filters namespace, and does not override VisibleFilter.
        /// </summary>
        public override Type FilterReportType => typeof(BLCompPointsWalletFilter);
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Comp points summary (Server Explorer)");

        #endregion
    }
}
