/*
 * Describes the suspicious deposits report for a player. It hides its filter through VisibleFilter
 * while still supplying a filter type.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.Deposits;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.SuspiciousInformation
{
    public class DepositAnalizerDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title { get { return "Deposits"; } }
        /// <summary>
        /// Only this getter hides the filter; FilterReportType below still returns
        /// BLDepositAnalizerFilter, so the two properties must be changed separately.
        /// </summary>
        public override bool VisibleFilter { get { return false; } }
        public override MethodId LoadingMethodId { get { return MethodIdCM.GET_DEPOSIT_ANALIZER; } }
        public override Type TargetObjectType { get { return typeof(BLDepositAnalizerRecord); } }
        public override Type FilterReportType { get { return typeof(BLDepositAnalizerFilter); } }

        public override PermissionsInfo PermissionsInfo
        { get { return new PermissionsInfo("Suspicious player deposits (Player Explorer)"); } }
    }
}
