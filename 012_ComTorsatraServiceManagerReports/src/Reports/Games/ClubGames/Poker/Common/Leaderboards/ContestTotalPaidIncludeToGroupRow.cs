/*
 * Report row for a payout that adds players to a player group. It keeps the group name resolved
 * against the server and the count, and exposes the count as a summable value of type
 * IncludeToGroup. Amount is always null, so ContestTotalPaid sorts it after money rows.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.SummableValue;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards {
    internal class ContestTotalPaidIncludeToGroupRow : ContestTotalPaidRow {
        public ContestTotalPaidIncludeToGroupRow(TContestTotalPaidIncludeToGroupRow transport, IServer server) {
            PlayerGroup = new BLPlayerGroupName( transport.group, server );
            Count = transport.count;
            SummableValue = new SummableValue( SummableValueType.IncludeToGroup, Count );
        }

        public BLPlayerGroupName PlayerGroup { get; }

        public override IMoney Amount {
            get { return null; }
        }

        public int Count { get; }
    }
}
