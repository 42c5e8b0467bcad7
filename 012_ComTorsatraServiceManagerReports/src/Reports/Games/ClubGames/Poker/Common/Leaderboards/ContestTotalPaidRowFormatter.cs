/*
 * Bridges the non-generic row formatter interface to a typed Format by casting the row to T. A row
 * of another type throws InvalidCastException.
 */
using System.Text;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards {
    internal abstract class ContestTotalPaidRowFormatter<T> : IContestTotalPaidRowFormatter where T : ContestTotalPaidRow {
        void IContestTotalPaidRowFormatter.Format(ContestTotalPaidRow contestTotalPaidRow, IServer server, StringBuilder builder) {
            Format( (T) contestTotalPaidRow, server, builder );
        }

        protected abstract void Format(T contestTotalPaidRow, IServer server, StringBuilder builder);
    }
}
