/*
 * Opens a non-modal window for setting the expiration date of the selected tickets. Only Active or
 * Inactive tickets are offered and sent. The window starts at the earliest expiration date among
 * them, in local time, or at the end of today when none has a date. Saving goes through a
 * TicketService and TicketRepository bound to the selected server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets.SetExpirationDate {
    public class SetExpirationDateAction : MultiSelectionReportAction {
        public override string GetCaption() => "Set expiration date";

        protected override string Permission => "Set ticket expiration date (Server Explorer)";

        /// <summary>
        /// Any, not All: the action is enabled when at least one selected ticket is Active or
        /// Inactive, and Execute drops the rest.
        /// </summary>
        protected override bool CheckState(IList<BLBase> selectedObjects) =>
            selectedObjects.Cast<BLTournamentTicket>().Any(ticket => ticket.Status is TicketStatus.Active or TicketStatus.Inactive);

        protected override void Execute(IList<BLBase> selectedObjects, IServer server) {
            List<BLTournamentTicket> selectedTickets = selectedObjects.Cast<BLTournamentTicket>()
                .Where(ticket => ticket.Status is TicketStatus.Active or TicketStatus.Inactive).ToList();

            List<BLBaseGUID> ticketGuids = selectedTickets.Select(selected => selected.Guid.GetBase()).ToList();

            // DateTime.MinValue marks a ticket with no expiration date.
            IReadOnlyList<BLTournamentTicket> ticketsWithExpirationDate = selectedTickets.Where(ticket => ticket.ExpirationDate != DateTime.MinValue).ToList();

            DateTime displayDateTime;
            if (ticketsWithExpirationDate.Any()) {
                // Example: tickets expiring on the 10th and the 12th give the 10th; the stored UTC
                // value is shown in local time.
                DateTime minExpirationDateUtc = ticketsWithExpirationDate.Min(ticket => ticket.ExpirationDate);
                displayDateTime = TimeZoneManager.Instance.GetLocal(minExpirationDateUtc);
            } else {
                // When no ticket has a date, the window starts at today's local date plus
                // END_OF_DAY.
                displayDateTime = TimeZoneManager.Instance.GetLocalNow().Date.Add(DateTimeConstants.END_OF_DAY);
            }

            TicketService service = new(new TicketRepository(server));
            TicketExpirationDateViewModel viewModel = new(service, ticketGuids, displayDateTime);
            ExpirationDateWindow window = new(viewModel);
            window.Show();
        }
    }
}
