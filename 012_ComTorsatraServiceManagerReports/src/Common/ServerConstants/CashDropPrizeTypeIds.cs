/*
 * Maps the six cash drop prize type ids of a TCashDropPrizeTypes transport object to BLBaseGUID
 * properties that are fixed at construction.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class CashDropPrizeTypeIds
    {
        public CashDropPrizeTypeIds(TCashDropPrizeTypes transport)
        {
            Bonuses = new BLBaseGUID(0, transport.bonuses);
            // Each prize kind has a plain id and a DifferByStakes id, read from separate transport
            // fields. Nothing here links the pair, so code choosing between them must pick the
            // property itself.
            BonusesDifferByStakes = new BLBaseGUID(0, transport.bonuses_differByStakes);
            Jackpot = new BLBaseGUID(0, transport.jackpot);
            JackpotDifferByStakes = new BLBaseGUID(0, transport.jackpot_differByStakes);
            PrizePool = new BLBaseGUID(0, transport.prizePool);
            PrizePoolDifferByStakes = new BLBaseGUID(0, transport.prizePool_differByStakes);
        }

        public BLBaseGUID Bonuses { get; }

        public BLBaseGUID BonusesDifferByStakes { get; }

        public BLBaseGUID Jackpot { get; }

        public BLBaseGUID JackpotDifferByStakes { get; }

        public BLBaseGUID PrizePool { get; }

        public BLBaseGUID PrizePoolDifferByStakes { get; }
    }
}
