/*
 * Report row for a random prize. It keeps the prize name and the count, exposes the count as a
 * summable value of type RandomPrize, and has a null Amount, so it sorts after money rows.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.SummableValue;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards {
    internal class ContestTotalPaidRandomPrizeRow : ContestTotalPaidRow {
        public ContestTotalPaidRandomPrizeRow(TContestTotalPaidRandomPrizeRow transport) {
            Name = transport.name;
            Count = transport.count;
            SummableValue = new SummableValue( SummableValueType.RandomPrize, Count );
        }

        public string Name { get; }

        public override IMoney Amount {
            get { return null; }
        }

        public int Count { get; }
    }
}
