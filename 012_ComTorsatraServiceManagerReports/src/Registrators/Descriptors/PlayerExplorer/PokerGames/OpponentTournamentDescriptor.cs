/*
 * Describes the opponents' tournaments report. It is loaded through the opponent tournament
 * statistics method into OpponentTournamentList and shown with a banded grid context. It has no
 * child reports and does not override the default action.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsTournaments;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.PokerGames
{
    internal class OpponentTournamentDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Opponents' tournaments";
        public override Type ListType => typeof(OpponentTournamentList);
        public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYER_TOURNAMENT_OPPONENT_STATISTICS_TOURNAMENTS;
        public override Type TargetObjectType => typeof(PlayerOpponentTournamentReport);
        public override Type FilterReportType => typeof(OpponentTournamentFilter);
        public override PermissionsInfo PermissionsInfo =>
            new PermissionsInfo("Opponents' tournaments (Player Explorer)");
        /// <summary>
        /// Unlike the sibling descriptors, this returns a growable List with no separators, so
        /// callers can add to it. A new list is built on every read.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new List<ITreeConfigActionItem>()
        {
            new ViewOpponentTournamentHandHistoryAction(),
            new OpenTournamentSettingsAction(),
            new ExploreOpponentAction(),
            new ExploreTournamentAction()
        };
        public override Type ReportContexType => typeof(BandedGridReportContext);
    }
}
