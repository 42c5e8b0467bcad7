/*
 * Opens an explorer for the tournament a ticket points to. Subclasses choose which explorer by
 * returning a link from GetExplorerLink, and Execute builds the tournament's BLGUID from the
 * ticket's TournamentId and server.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets.OpenTournament {
    abstract class BaseOpenTournamentExplorerAction : BaseTourneyTypeTicketAction {
        protected override void Execute(BLBase selectedObject, IController controller) {
            BLTournamentTicket ticket = (BLTournamentTicket)selectedObject;
            ExplorerLink openedTournamentExplorerLink = GetExplorerLink(new BLGUID(ticket.TournamentId, ticket.Server));
            // The ticket itself, not the tournament, is passed as the selection; the link carries
            // the tournament.
            ActionManager.Instance.OpenExplorerAction.Open(new List<BLBase>() {
                selectedObject
            }, openedTournamentExplorerLink, controller);
        }

        /// <summary>
        /// Tickets with no TournamentId are rejected, since Execute needs that ID to build the
        /// link.
        /// </summary>
        protected override bool Check(BLTournamentTicket tournamentTicket) => tournamentTicket.TournamentId != null;

        protected abstract ExplorerLink GetExplorerLink(BLGUID tournamentId);
    }
}
