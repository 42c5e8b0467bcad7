/*
 * Converts the wallet pocket ids of a TWalletPocket transport object into BLBaseGUID values, one
 * get-only property per pocket, all set once in the constructor.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLWalletPocket
    {
        public BLWalletPocket(TWalletPocket transport)
        {
            Bonus = new BLBaseGUID(0, transport.BONUS);
            Cash = new BLBaseGUID(0, transport.CASH);
            Tickets = new BLBaseGUID(0, transport.TICKETS);
            Tm = new BLBaseGUID(0, transport.TM);
            TmTickets = new BLBaseGUID(0, transport.TM_TICKETS);
            LiveTickets = new BLBaseGUID(0, transport.LIVE_TICKETS);
            // GameBonus is filled from the field named GB, so a search for the transport name will
            // not find this property by name.
            GameBonus = new BLBaseGUID(0, transport.GB);
        }

        public BLBaseGUID Bonus { get; }

        public BLBaseGUID Cash { get; }

        public BLBaseGUID Tickets { get; }

        public BLBaseGUID Tm { get; }

        public BLBaseGUID TmTickets { get; }

        public BLBaseGUID LiveTickets { get; }

        public BLBaseGUID GameBonus { get; }
    }
}
