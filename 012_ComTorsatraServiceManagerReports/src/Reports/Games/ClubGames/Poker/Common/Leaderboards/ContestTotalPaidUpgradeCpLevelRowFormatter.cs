/*
 * Writes a level upgrade row as the count with thousands separators and the HTML-encoded level
 * name in quotes, such as "1 'Name' CP level".
 */
using System.Net;
using System.Text;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards {
    internal class ContestTotalPaidUpgradeCpLevelRowFormatter : ContestTotalPaidRowFormatter<ContestTotalPaidUpgradeCpLevelRow> {
        protected override void Format(ContestTotalPaidUpgradeCpLevelRow contestTotalPaidRow, IServer server, StringBuilder builder) {
            builder.Append( string.Format( "{0:N0} '{1}' CP level", contestTotalPaidRow.Count, WebUtility.HtmlEncode( contestTotalPaidRow.LevelName ) ) );
        }
    }
}
