/*
 * Sends a new starting chip stack for a set of tournament tickets to the server in one
 * asynchronous call. Each ticket id is reduced to its raw GUID and the amount is prepared for
 * transport, so the returned task carries the server's reply for all tickets at once.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets.SetStartingStack
{
    class StartingStackRepository : BaseRepository
    {
        public StartingStackRepository(IServer server) : base(server)
        {
        }

        public Task<AsyncCallEventArgs> SetTournamentTicketsStartingStack(IEnumerable<BLBaseGUID> ticketIds,
            decimal startingStack)
        {
            // The argument array order is fixed: the GUID array comes first, then the prepared
            // stack value.
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_TOURNAMENT_TICKETS_STARTING_STACK, server,
                new object[] {ticketIds.Select(id => id.GetGuid()).ToArray(), TLConverter.PrepareDecimal(startingStack)},
                typeof(BLTournamentTicket));
        }
    }
}
