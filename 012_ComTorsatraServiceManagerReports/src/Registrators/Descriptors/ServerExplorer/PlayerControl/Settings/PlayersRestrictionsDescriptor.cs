/*
 * Describes the internal players limits report: GET_PLAYERS_RESTRICTIONS loads
 * PlayersRestrictionsReport objects filtered by PlayersRestrictionsFilter.
 * EditGameRestrictionsAction is the only action and the default.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PlayersLimit;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerControl.Settings
{
    internal class PlayersRestrictionsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Players limits";

        public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYERS_RESTRICTIONS;

        public override Type TargetObjectType => typeof(PlayersRestrictionsReport);

        public override Type FilterReportType => typeof(PlayersRestrictionsFilter);

        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Players limits (Server Explorer)");

        /// <summary>
        /// Built as a List with no fixed size, so actions can be added without a count to keep in
        /// step; each read returns a new list.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new List<ITreeConfigActionItem>()
        {
            new EditGameRestrictionsAction(),
        };

        public override Type DefaultActionType => typeof(EditGameRestrictionsAction);
    }
}
