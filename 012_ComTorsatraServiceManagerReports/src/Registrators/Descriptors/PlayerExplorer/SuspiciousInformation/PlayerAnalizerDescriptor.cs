/*
 * Describes the player links report, the first entry in SuspiciousInformationFolder's list. It
 * gives the title, loading method GET_PLAYER_ANALIZER, row and filter types, and a permission
 * name.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.PlayerLinks;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.SuspiciousInformation
{
    public class PlayerAnalizerDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title { get { return "Player links"; } }
        public override MethodId LoadingMethodId { get { return MethodIdCM.GET_PLAYER_ANALIZER; } }
        public override Type TargetObjectType { get { return typeof(BLPlayerAnalizerRecord); } }
        public override Type FilterReportType { get { return typeof(BLPlayerAnalizerFilter); } }

        /// <summary>
        /// A new PermissionsInfo is made per read, named "Suspicious player links (Player
        /// Explorer)" rather than the title.
        /// </summary>
        public override PermissionsInfo PermissionsInfo
        { get { return new PermissionsInfo("Suspicious player links (Player Explorer)"); } }
    }
}
