/*
 * Describes the player transfers and activities history report. It gives a fixed title, the method
 * id that loads the report, the row and filter types, and a permission name. Every getter returns
 * a constant or a new object, so the class holds no state.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.RemoteSystems
{
    public class RemoteActivityHistorForPlayerDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title { get { return "Transfers & activities history"; } }
        public override MethodId LoadingMethodId { get { return MethodIdCM.GET_REMOTE_ACTIVITY_HISTORY; } }
        public override Type TargetObjectType { get { return typeof(BLRemoteActivityHistory); } }
        public override Type FilterReportType { get { return typeof(BLRemoteActivityHistoryForPlayerFilter); } }

        /// <summary>
        /// A new PermissionsInfo is built on each read. Its name is the title plus a "(Player
        /// Explorer)" suffix, so renaming Title leaves this string unchanged.
        /// </summary>
        public override PermissionsInfo PermissionsInfo
        { get { return new PermissionsInfo("Transfers & activities history (Player Explorer)"); } }
    }
}
