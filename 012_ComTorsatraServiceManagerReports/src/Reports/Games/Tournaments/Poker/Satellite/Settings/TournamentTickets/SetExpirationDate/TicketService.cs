/*
 * Sits between the view model and TicketRepository, turning the local expiration date into UTC
 * before the server call.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets.SetExpirationDate {
    internal class TicketService {
        private readonly TicketRepository repository;

        public TicketService(TicketRepository repository) {
            this.repository = repository;
        }

        public async Task<AsyncCallEventArgs> SetTicketExpirationDate(IReadOnlyList<BLBaseGUID> ticketIds, DateTime expirationDate) {
            // Callers pass local time, as the view model does; the repository receives only the
            // converted value.
            var expirationDateUtc = TimeZoneManager.Instance.GetUtc(expirationDate);
            return await repository.SetTicketExpirationDate(ticketIds, expirationDateUtc);
        }
    }
}
