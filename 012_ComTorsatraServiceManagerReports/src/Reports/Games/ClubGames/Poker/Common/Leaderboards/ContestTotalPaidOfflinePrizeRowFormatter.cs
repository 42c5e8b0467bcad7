/*
 * Writes an offline prize row as the count with thousands separators and the HTML-encoded prize
 * text in quotes, such as "2 Offline prize 'Name'".
 */
using System.Net;
using System.Text;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards {
    internal class ContestTotalPaidOfflinePrizeRowFormatter : ContestTotalPaidRowFormatter<ContestTotalPaidOfflinePrizeRow> {
        protected override void Format(ContestTotalPaidOfflinePrizeRow contestTotalPaidRow, IServer server, StringBuilder builder) {
            builder.Append( string.Format( "{0:N0} Offline prize '{1}'", contestTotalPaidRow.Count, WebUtility.HtmlEncode( contestTotalPaidRow.Prize ) ) );
        }
    }
}
