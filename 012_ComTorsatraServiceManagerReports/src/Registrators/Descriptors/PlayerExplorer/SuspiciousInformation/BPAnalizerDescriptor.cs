/*
 * Describes the payout/bet report of the fraud control folder. It still names a filter type but
 * sets VisibleFilter to false.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.Payout_Bet;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.SuspiciousInformation
{
    public class BPAnalizerDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title { get { return "Payout/Bet"; } }
        /// <summary>
        /// With false here, FilterReportType below still returns BLBPAnalizerFilter.
        /// DepositAnalizerDescriptor and PlayerIPsDescriptor pair a hidden filter with a named
        /// filter type in the same way.
        /// </summary>
        public override bool VisibleFilter { get { return false; } }
        public override MethodId LoadingMethodId { get { return MethodIdCM.GET_B_P_ANALIZER; } }
        public override Type TargetObjectType { get { return typeof(BLBPAnalizerRecord); } }
        public override Type FilterReportType { get { return typeof(BLBPAnalizerFilter); } }

        public override PermissionsInfo PermissionsInfo
        { get { return new PermissionsInfo("Suspicious payout/bet (Player Explorer)"); } }
    }
}
