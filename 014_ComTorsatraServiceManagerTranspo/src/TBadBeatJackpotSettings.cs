/*
 * Configures a bad beat jackpot: the pot part, fee per pot part and maximum fee, the minimum rake,
 * active players and combination, the game type, and percentage shares for the bad beat hand,
 * winning hand, other table players, remaining players and house revenue.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBadBeatJackpotSettings : TAbstractJackpotSettings
    {
        public double badBeatHandPercent;
        public bool differPayoutsByTableStake;
        public TMoney feePerPotPart;
        public TGuid gameType;
        public double houseRevenuePercent;
        public TMoney maxFee;
        public int minActivePlayers;
        public TGuid minCombination;
        public TMoney minRake;
        public double otherBbjTablePlayersPercent;
        /// <summary>
        /// Each entry holds, for one wallet type, a list of percentages keyed by a minimum high
        /// stake.
        /// </summary>
        public TBadBeatJackpotPayoutByTableStake[] payoutsByTableStakes;
        public bool pocketCardsInTop3ofFullHouse;
        public TMoney potPart;
        public double restPlayersPercent;
        public double winnerHandPercent;
    }
}
