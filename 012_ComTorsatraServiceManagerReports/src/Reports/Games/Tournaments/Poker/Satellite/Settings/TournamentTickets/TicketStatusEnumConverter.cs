/*
 * Maps each of the six TicketStatus values to the status GUID supplied by the server constants and
 * hands that table to GuidEnumConverter.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets
{
    internal class TicketStatusEnumConverter : GuidEnumConverter<TicketStatus> {
        /// <summary>
        /// Indexer initializers replace an entry rather than throw, so a repeated key would keep
        /// only the last value.
        /// </summary>
        public TicketStatusEnumConverter(ServerConstants.BLTicketStatuses ticketStatuses) : base(new Dictionary<TicketStatus, BLBaseGUID>()
        {
            [TicketStatus.Active] = ticketStatuses.Active,
            [TicketStatus.Deleted] = ticketStatuses.Deleted,
            [TicketStatus.Inactive] = ticketStatuses.Inactive,
            [TicketStatus.Utilized] = ticketStatuses.Utilized,
            [TicketStatus.Exchanged] = ticketStatuses.Exchanged,
            [TicketStatus.Expired] = ticketStatuses.Expired
        }) { }
    }
}
