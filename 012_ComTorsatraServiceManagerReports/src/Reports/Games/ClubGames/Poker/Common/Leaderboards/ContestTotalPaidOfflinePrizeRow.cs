/*
 * Report row for an offline prize. It keeps the prize text and the count, exposes the count as a
 * summable value of type OfflinePrize, and has a null Amount, so it sorts after money rows.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.SummableValue;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards {
    internal class ContestTotalPaidOfflinePrizeRow : ContestTotalPaidRow {
        public ContestTotalPaidOfflinePrizeRow(TContestTotalPaidOfflinePrizeRow transport) {
            Prize = transport.prize;
            Count = transport.count;
            SummableValue = new SummableValue( SummableValueType.OfflinePrize, Count );
        }

        public string Prize { get; }

        public override IMoney Amount {
            get { return null; }
        }

        public int Count { get; }
    }
}
