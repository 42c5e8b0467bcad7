/*
 * Maps six ticket status members of a TTicketStatuses transport object (ACTIVE, DELETED, INACTIVE,
 * UTILIZED, EXCHANGED and EXPIRED) to get-only BLBaseGUID properties. Each property is created
 * once in the constructor with 0 as the first argument and is never reassigned.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLTicketStatuses
    {
        /// <summary>
        /// If a null reference is passed, the first member read throws and no instance is returned.
        /// </summary>
        public BLTicketStatuses(TTicketStatuses ticketStatuses)
        {
            Active = new BLBaseGUID(0, ticketStatuses.ACTIVE);
            Deleted = new BLBaseGUID(0, ticketStatuses.DELETED);
            Inactive = new BLBaseGUID(0, ticketStatuses.INACTIVE);
            Utilized = new BLBaseGUID(0, ticketStatuses.UTILIZED);
            Exchanged = new BLBaseGUID(0, ticketStatuses.EXCHANGED);
            Expired = new BLBaseGUID(0, ticketStatuses.EXPIRED);
        }

        public BLBaseGUID Active { get; }
        public BLBaseGUID Deleted { get; }
        public BLBaseGUID Inactive { get; }
        public BLBaseGUID Utilized { get; }
        public BLBaseGUID Exchanged { get; }
        public BLBaseGUID Expired { get; }
    }
}
