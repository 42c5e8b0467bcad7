/*
 * Converts the five tournament payout structure identifiers from the transport object into
 * get-only BLBaseGUID properties, set once in the constructor, so code can compare a tournament's
 * payout structure against them.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLPayoutStructureTypes
    {
        public BLPayoutStructureTypes(TPayoutStructureTypes transport)
        {
            // A null transport makes this first assignment throw, so no partly built instance is
            // ever returned.
            CashByPlace = new BLBaseGUID(0, transport.CASH_BY_PLACE);
            CashProportionalToChips = new BLBaseGUID(0, transport.CASH_PROPORTIONAL_TO_CHIPS);
            TicketsByPrizePool = new BLBaseGUID(0, transport.TICKETS_BY_PRIZE_POOL);
            TicketsForSurviving = new BLBaseGUID(0, transport.TICKETS_FOR_SURVIVING);
            Windfall = new BLBaseGUID(0, transport.WINDFALL);
        }

        public BLBaseGUID CashByPlace { get; }

        public BLBaseGUID CashProportionalToChips { get; }

        public BLBaseGUID TicketsByPrizePool { get; }

        public BLBaseGUID TicketsForSurviving { get; }

        public BLBaseGUID Windfall { get; }
    }
}
