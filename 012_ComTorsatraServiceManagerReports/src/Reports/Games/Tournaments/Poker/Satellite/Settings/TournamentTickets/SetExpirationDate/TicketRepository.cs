/*
 * Sends the server call that sets the expiration date of tournament tickets, converting the IDs to
 * plain GUIDs and the date through TLConverterBase.GetDateTime. The date is passed on as given,
 * and TicketService supplies it already in UTC.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets.SetExpirationDate {
    internal class TicketRepository : BaseRepository {
        public TicketRepository(IServer server) : base(server) { }

        public Task<AsyncCallEventArgs> SetTicketExpirationDate(IEnumerable<BLBaseGUID> ticketIds, DateTime expirationDate) {
            // The returned task completes with the call's AsyncCallEventArgs.
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_TOURNAMENT_TICKETS_EXPIRATION_DATE, server,
                new object[] {
                    ticketIds.Select(id => id.GetGuid()).ToArray(),
                    TLConverterBase.GetDateTime(expirationDate)
                }, typeof(BLTournamentTicket));
        }
    }
}
