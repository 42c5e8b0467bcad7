/*
 * Writes a money row with the server's format provider and appends " BM" when the money is in the
 * bonus pocket.
 */
using System.Text;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards {
    internal class ContestTotalPaidMoneyRowFormatter : ContestTotalPaidRowFormatter<ContestTotalPaidMoneyRow> {
        protected override void Format(ContestTotalPaidMoneyRow contestTotalPaidRow, IServer server, StringBuilder builder) {
            BLSessionData sessionData = SessionDataCache.Instance[server];
            // The cast holds because ContestTotalPaidMoneyRow always stores a Money in Amount.
            Money money = (Money) contestTotalPaidRow.Amount;
            builder.Append( money.ToString( sessionData.ServerFormatProvider ) );
            if ( money.Pocket == PocketType.Bonus ) {
                builder.Append( " BM" );
            }
        }
    }
}
