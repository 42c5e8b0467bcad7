/*
 * Adds poker details to the common history hand: stakes, pot, ante, jackpot and boost flags, house
 * revenue, private table and bomb pot multiplier. It can be built from a regular hand, with or
 * without a player record, or from a bot hand.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory
{
    internal class PokerHand : HistoryHand
    {
        public PokerHand(TPokerHand hand, TPlayerHistoryHand player, IServer server) : base(hand, player, server)
        {
            Boost = hand.boost;
            // Combines the low and high stake into one range value.
            Stake = hand.lowStake.GetDecimalRange(hand.highStake);
            Ante = hand.ante.GetDecimal();
            Pot = hand.pot.GetMoney();
            // True only for a payout above zero; a payout of 0 gives false.
            JackpotPaid = hand.jackpotPayout.GetDecimal() > 0;
            // Stays null when the transport carries no house revenue.
            HouseAiCRevenue = hand.houseAiCRevenue.GetMoneyNullable();
            IsPrivateTable = hand.privateTable;
            BombPotMultiplier = hand.bombPotMultiplier;
        }

        public PokerHand(TPokerHand transport, IServer server) : this(transport, null, server)
        {
        }

        /// <summary>
        /// A bot hand carries stakes and pot, but no ante, jackpot or boost data.
        /// </summary>
        public PokerHand(TBotHand hand, IServer server) : base(hand, server)
        {
            // Every property not set here keeps its default: Boost false, Ante 0, JackpotPaid
            // false, HouseAiCRevenue and BombPotMultiplier null.
            Stake = hand.lowStake.GetDecimalRange(hand.highStake);
            Pot = hand.pot.GetMoney();
        }

        public bool Boost { get; }
        public Money Pot { get; }
        public BLDecimalRange Stake { get; }
        public decimal Ante { get; }
        public bool JackpotPaid { get; }
        public Money? HouseAiCRevenue { get; }
        public bool IsPrivateTable { get; }
        public int? BombPotMultiplier { get; }
    }
}
