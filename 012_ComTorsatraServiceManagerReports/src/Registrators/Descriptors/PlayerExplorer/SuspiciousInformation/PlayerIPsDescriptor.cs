/*
 * Describes the player IPs report, with the filter hidden, filter type BLGUIDListFilter and row
 * type BLPlayerIPs.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.PlayerIPs;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.SuspiciousInformation
{
    public class PlayerIPsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title { get { return "Player IPs"; } }
        public override MethodId LoadingMethodId { get { return MethodIdCM.GET_PLAYER_IPS; } }
        /// <summary>
        /// False here, as in BPAnalizerDescriptor and DepositAnalizerDescriptor. The filter type
        /// below is a GUID list filter rather than one named after player IPs.
        /// </summary>
        public override bool VisibleFilter { get { return false; } }
        public override Type TargetObjectType { get { return typeof(BLPlayerIPs); } }
        public override Type FilterReportType { get { return typeof(BLGUIDListFilter); } }

        public override PermissionsInfo PermissionsInfo
        { get { return new PermissionsInfo("Player IPs (Player Explorer)"); } }
    }
}
