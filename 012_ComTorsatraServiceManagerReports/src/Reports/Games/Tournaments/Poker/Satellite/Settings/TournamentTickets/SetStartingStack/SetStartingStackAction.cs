/*
 * Opens a non-modal window for setting the starting stack of the selected tickets, limited by the
 * static Check to Active or Inactive ones. The window starts at the largest Chips value among
 * those tickets. A StartingStackRepository on the chosen server is passed to the view model.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets.SetStartingStack {
    internal class SetStartingStackAction : MultiSelectionReportAction {
        public override string GetCaption() => "Set starting stack";

        protected override string Permission => "Set ticket starting stack";

        /// <summary>
        /// Enabled when at least one ticket passes Check; Execute filters out the others.
        /// </summary>
        protected override bool CheckState(IList<BLBase> selectedObjects) =>
            selectedObjects.Cast<BLTournamentTicket>().ToList().Any(Check);

        protected override void Execute(IList<BLBase> selectedObjects, IServer server) {
            List<BLTournamentTicket> tickets = selectedObjects.Cast<BLTournamentTicket>().Where(Check).ToList();
            List<BLBaseGUID> ticketGuids = tickets.Select(ticket => ticket.Guid.GetBase()).ToList();
            // Max throws on an empty list, so at least one ticket must pass Check. Example:
            // tickets with 500 and 1500 chips give 1500.
            decimal maxStartingStack = tickets.Max(ticket => ticket.Chips);

            StartingStackRepository repository = new(server);
            StartingStackViewModel viewModel = new(ticketGuids, maxStartingStack, repository);
            StartingStackWindow window = new(viewModel);
            window.Show();
        }

        static bool Check(BLTournamentTicket tournamentTicket) =>
            tournamentTicket.Status.Equals(TicketStatus.Active) || tournamentTicket.Status.Equals(TicketStatus.Inactive);
    }
}
