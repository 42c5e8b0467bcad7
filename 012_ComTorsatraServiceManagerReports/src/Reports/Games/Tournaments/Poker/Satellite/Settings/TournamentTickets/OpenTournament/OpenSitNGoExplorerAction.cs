/*
 * Opens the sit'n'go explorer for a ticket's tournament, pairing the SitAndGo tourney type with a
 * SitNGoExplorerLink; the ticket check and the open call come from
 * BaseOpenTournamentExplorerAction.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets.OpenTournament {
    internal class OpenSitNGoExplorerAction : BaseOpenTournamentExplorerAction {
        public override string GetCaption() => "Open sit'n'go explorer";

        protected override string Permission => "Sit'n'Go info (Sit'n'Go Explorer)";

        protected override ServerConstants.TourneyTypes GetTourneyType() => ServerConstants.TourneyTypes.SitAndGo;

        protected override ExplorerLink GetExplorerLink(BLGUID tournamentId)
        {
            // The link receives the BLGUID that the base Execute built from the ticket's
            // TournamentId and server.
            return new SitNGoExplorerLink(tournamentId, true);
        }
    }
}
