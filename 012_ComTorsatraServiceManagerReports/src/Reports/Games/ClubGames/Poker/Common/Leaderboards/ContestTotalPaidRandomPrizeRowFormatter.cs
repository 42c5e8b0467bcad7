/*
 * Writes a random prize row as the count with thousands separators and the HTML-encoded name in
 * quotes, such as "5 Random prize 'Name'".
 */
using System.Net;
using System.Text;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards {
    internal class ContestTotalPaidRandomPrizeRowFormatter : ContestTotalPaidRowFormatter<ContestTotalPaidRandomPrizeRow> {
        protected override void Format(ContestTotalPaidRandomPrizeRow contestTotalPaidRow, IServer server, StringBuilder builder) {
            builder.Append( string.Format( "{0:N0} Random prize '{1}'", contestTotalPaidRow.Count, WebUtility.HtmlEncode( contestTotalPaidRow.Name ) ) );
        }
    }
}
