/*
 * Opens the windfall explorer for a ticket's tournament, pairing the Windfall tourney type with a
 * PokerWindfallExplorerLink and its own permission name; the rest of the flow comes from
 * BaseOpenTournamentExplorerAction.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets.OpenTournament {
    internal class OpenPokerWindfallExplorerAction : BaseOpenTournamentExplorerAction {
        public override string GetCaption() => "Open windfall explorer";

        protected override string Permission => "Windfall info (Windfall Explorer)";

        protected override ServerConstants.TourneyTypes GetTourneyType() => ServerConstants.TourneyTypes.Windfall;

        protected override ExplorerLink GetExplorerLink(BLGUID tournamentId)
        {
            // The second argument is true, as in the sit'n'go and tournament explorer actions.
            return new PokerWindfallExplorerLink(tournamentId, true);
        }
    }
}
