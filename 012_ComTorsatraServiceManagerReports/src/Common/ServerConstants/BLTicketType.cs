/*
 * Maps the TICKET_TO_SETTING and TICKET_TO_TOURNAMENT members of a TTicketType transport object to
 * two get-only BLBaseGUID properties, each built with 0 as the first argument.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLTicketType 
    {
        public BLTicketType(TTicketType ticketType)
        {
            TicketToSetting = new BLBaseGUID(0, ticketType.TICKET_TO_SETTING);
            TicketToTournament = new BLBaseGUID(0, ticketType.TICKET_TO_TOURNAMENT);
        }
        
        public BLBaseGUID TicketToSetting { get; }
        public BLBaseGUID TicketToTournament { get; }
    }
}
