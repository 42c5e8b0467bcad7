/*
 * Describes the player notes report. Its BLPlayerNotesListItem rows are loaded by GET_PLAYER_NOTES
 * and filtered by BLPlayerNotesFilter.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PlayerNotes;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
    /// <summary>
    /// It declares no actions and no default action, so the ReportDescriptor values hold.
    /// </summary>
    public class PlayerNotesDescriptor : ReportDescriptor, ITreeConfigReportItem
    {

        public override string Title => "Player notes";
        public override Type TargetObjectType => typeof(BLPlayerNotesListItem);
        public override Type FilterReportType => typeof(BLPlayerNotesFilter);
        public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYER_NOTES;
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player notes (Server Explorer)");
    }
}
