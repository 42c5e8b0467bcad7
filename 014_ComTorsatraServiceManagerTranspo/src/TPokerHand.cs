/*
 * Extends THistoryHand with poker table data: blinds, ante, boot, low and high stakes, pot,
 * jackpot fee and payout, board cards, and flags for boost and private table.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerHand : THistoryHand
    {
        public TMoney ante;
        public TMoney bigBlind;
        public string boardCards;
        /// <summary>
        /// Nullable, so null means no multiplier is set for the hand.
        /// </summary>
        public int? bombPotMultiplier;
        public bool boost;
        public TMoney boot;
        public TMoney highStake;
        public TMoney houseAiCRevenue;
        public TMoney jackpotFee;
        public TMoney jackpotPayout;
        public TMoney lowStake;
        public TMoney pot;
        public bool privateTable;
        public TMoney smallBlind;
    }
}
