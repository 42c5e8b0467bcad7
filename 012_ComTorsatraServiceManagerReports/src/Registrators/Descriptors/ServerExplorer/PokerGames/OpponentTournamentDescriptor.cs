/*
 * Describes the opponents' tournaments report, loaded with
 * GET_PLAYER_TOURNAMENT_OPPONENT_STATISTICS_TOURNAMENTS alongside the usual target and filter
 * types. It also overrides ListType with OpponentTournamentList and ReportContexType with
 * BandedGridReportContext.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsTournaments;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
    /// <summary>
    /// Being internal, it can only be created or referenced inside this assembly.
    /// </summary>
    internal class OpponentTournamentDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Opponents' tournaments";
        public override Type ListType => typeof(OpponentTournamentList);
        public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYER_TOURNAMENT_OPPONENT_STATISTICS_TOURNAMENTS;
        public override Type TargetObjectType => typeof(OpponentTournamentReport);
        public override Type FilterReportType => typeof(OpponentTournamentFilter);
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Opponents' tournaments (Server Explorer)");
        /// <summary>
        /// This is built as a List rather than an array, so the returned collection accepts
        /// additions, but each read still yields a new list. No DefaultActionType is set in this
        /// class.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree =>
            new List<ITreeConfigActionItem>
            {
                new ViewOpponentTournamentHandHistoryAction(),
                new OpenTournamentSettingsAction(),
                new ExplorePlayersAction(),
                new ExploreTournamentAction()
            };

        public override Type ReportContexType => typeof(BandedGridReportContext);
    }
}
