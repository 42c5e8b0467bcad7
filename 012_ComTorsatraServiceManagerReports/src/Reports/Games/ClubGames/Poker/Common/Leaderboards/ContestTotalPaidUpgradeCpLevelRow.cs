/*
 * Report row for a CP level upgrade. It keeps the count and the level name, exposes the count as a
 * summable value of type LevelUpgrade, and has a null Amount, so it sorts after money rows.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.SummableValue;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards {
    internal class ContestTotalPaidUpgradeCpLevelRow : ContestTotalPaidRow {
        public ContestTotalPaidUpgradeCpLevelRow(TContestTotalPaidUpgradeCpLevelRow transport) {
            Count = transport.count;
            LevelName = transport.levelName;
            SummableValue = new SummableValue( SummableValueType.LevelUpgrade, Count );
        }

        public int Count { get; }
        public string LevelName { get; }

        public override IMoney Amount {
            get { return null; }
        }
    }
}
