/*
 * Maps the two TicketType values to their server-supplied GUIDs for GuidEnumConverter.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets
{
    internal class TicketTypeEnumConverter : GuidEnumConverter<TicketType> {
        /// <summary>
        /// Any TicketType not listed here has no GUID in the table.
        /// </summary>
        public TicketTypeEnumConverter(ServerConstants.BLTicketType ticketTypes) : base(new Dictionary<TicketType, BLBaseGUID>()
        {
            [TicketType.TicketToSetting] = ticketTypes.TicketToSetting,
            [TicketType.TicketToTournament] = ticketTypes.TicketToTournament
        }) { }
    }
}
