/*
 * Describes the remote game sessions report for a player. Besides the title, loading method, row
 * and filter types and permission name, it sets a default action type and a two-entry action list.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGameSession;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.RemoteSystems
{
    public class RemoteGameSessionForPlayerDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title { get { return "Remote games sessions"; } }
        public override MethodId LoadingMethodId { get { return MethodIdCM.GET_REMOTE_GAME_SESSIONS; } }
        public override Type TargetObjectType { get { return typeof(BLRemoteGameSessionForPlayer); } }
        public override Type FilterReportType { get { return typeof(BLRemoteGameSessionForPlayerFilter); } }

        public override PermissionsInfo PermissionsInfo
        { get { return new PermissionsInfo("Remote games sessions (Player Explorer)"); } }

        /// <summary>
        /// This is a type, not an instance, and it is not one of the two entries in ActionTree.
        /// </summary>
        public override Type DefaultActionType
        { get { return typeof(OpenObjectAction); } }

        /// <summary>
        /// A new array is built on every read, so changes to a returned array do not carry over to
        /// the next read. The close-session action comes first, then the history view.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree
        {
            get { return new ITreeConfigActionItem[] {new ClosePlayerRemoteGameSessionAction(),
                new ViewPlayerRemoteGameSessionHistoryAction()}; }
        }
    }
}
