/*
 * Opens the regular tournament explorer for a ticket's tournament, pairing the Regular tourney
 * type with a TournamentExplorerLink; the shared flow and the TournamentId check live in
 * BaseOpenTournamentExplorerAction.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets.OpenTournament {
    internal class OpenTournamentExplorerAction : BaseOpenTournamentExplorerAction {
        public override string GetCaption() => "Open tournament explorer";

        protected override string Permission => "Tournament info (Tournament Explorer)";

        protected override ServerConstants.TourneyTypes GetTourneyType() => ServerConstants.TourneyTypes.Regular;

        protected override ExplorerLink GetExplorerLink(BLGUID tournamentId)
        {
            // Built the same way as in the windfall and sit'n'go variants; only the link class
            // differs.
            return new TournamentExplorerLink(tournamentId, true);
        }
    }
}
