/*
 * Defines the "Exchange tickets" action on selected tournament tickets. CheckState decides whether
 * the current selection may be exchanged, and Execute hands the tickets to
 * ChangeTicketsActionLogic, which shows the dialog.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets
{
    class ChangeTicketsAction : MultiSelectionReportAction
    {
        public override string GetCaption()
        {
            return "Exchange tickets";
        }

        protected override string Permission
        {
            get { return "Change poker tournament tickets (Server Explorer)"; }
        }

        /// <summary>
        /// Checks in order: no live-tournament ticket, then not both a Tm-pocket ticket and an
        /// internal-wallet ticket, then every ticket Active or Inactive. Example: one Active Tm
        /// ticket plus one Active ticket on an internal wallet gives false at the second check.
        /// </summary>
        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            // Cast throws if any selected object is not a BLTournamentTicket.
            var tickets = selectedObjects.Cast<BLTournamentTicket>().ToList();

            // First() throws on an empty selection, and the session of the first object's server
            // is used for every ticket.
            BLSessionData sessionData = SessionDataCache.Instance[selectedObjects.First().Server];
            ServerConstants.BLConstants constants = sessionData.Constants;

            bool isLiveTournamentTicket = tickets.Any(ticket => ticket.TournamentType == ServerConstants.TourneyTypes.Live);

            if (isLiveTournamentTicket)
            {
                return false;
            }

            bool containsTmTicket = tickets.Any(ticket => ticket.Cost.Pocket == PocketType.Tm);
            // Both flags look at the whole selection, so they can be set by different tickets or
            // by the same ticket.
            bool containsInternalWalletTicket = tickets.Any(ticket => sessionData.GetWalletType(ticket.Cost.Wallet).WalletAttribute.HasFlag(WalletAttribute.Internal));

            if (containsTmTicket && containsInternalWalletTicket)
            {
                return false;
            }

            return tickets.All(ticket => ticket.Status == TicketStatus.Active || ticket.Status == TicketStatus.Inactive);
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            var tickets = selectedObjects.Cast<BLTournamentTicket>().ToList();
            // Call only opens the dialog and returns; the conversion happens later, when the user
            // confirms.
            new ChangeTicketsActionLogic(tickets, server, GetCaption()).Call();
        }
    }
}
