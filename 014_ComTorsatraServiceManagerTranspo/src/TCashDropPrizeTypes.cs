/*
 * Holds codes for bonus, jackpot and prize-pool cash drop prizes, each with a variant that differs
 * by stakes.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCashDropPrizeTypes: TBaseTransportObject
    {
        public int bonuses;
        public int bonuses_differByStakes;
        public int jackpot;
        public int jackpot_differByStakes;
        public int prizePool;
        public int prizePool_differByStakes;
    }
}
