/*
 * Wraps the three ticket unregistration policy values of a TTicketUnregPolicy transport as
 * BLBaseGUID ids. Each is built in the constructor with a leading 0 argument and is read-only
 * afterwards.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class TicketUnregPolicyIds
    {
        public TicketUnregPolicyIds(TTicketUnregPolicy transport)
        {
            Denied = new BLBaseGUID(0, transport.DENIED);
            ReturnTicket = new BLBaseGUID(0, transport.RETURN_TICKET);
            ReturnTm = new BLBaseGUID(0, transport.RETURN_TM);
        }

        public BLBaseGUID Denied { get; }
        public BLBaseGUID ReturnTicket { get; }
        public BLBaseGUID ReturnTm { get; }
    }
}
