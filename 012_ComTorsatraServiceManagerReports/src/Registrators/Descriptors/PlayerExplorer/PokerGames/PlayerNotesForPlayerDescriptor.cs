/*
 * Describes the Player Explorer player notes report: BLPlayerNotesListItem rows loaded by the
 * player notes method and filtered by BLPlayerNotesFilter. It overrides no ActionTree, ReportTree,
 * ListType or DefaultActionType, so the base ReportDescriptor supplies those.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PlayerNotes;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.PokerGames
{
    public class PlayerNotesForPlayerDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Player notes";
        public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYER_NOTES;
        public override Type TargetObjectType => typeof(BLPlayerNotesListItem);
        public override Type FilterReportType => typeof(BLPlayerNotesFilter);
        public override PermissionsInfo PermissionsInfo => 
            new PermissionsInfo("Player notes (Player Explorer)");
    }
}
