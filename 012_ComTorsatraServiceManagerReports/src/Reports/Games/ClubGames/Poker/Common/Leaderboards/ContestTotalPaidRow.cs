/*
 * Base for payout rows; each subclass sets SummableValue in its constructor, and Amount is null
 * for rows without money.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards {
    internal abstract class ContestTotalPaidRow {
        public abstract IMoney Amount { get; }

        public ISummableValue SummableValue { get; protected set; }
    }
}
