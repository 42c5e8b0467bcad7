/*
 * Writes an exclude-from-group row as the count, with thousands separators and no decimals,
 * followed by the HTML-encoded group name in quotes. For example, 1234 becomes "1,234 Exclude from
 * 'Name'" under an en-US current culture. The text is wrapped in <s> tags when the group's status
 * is Deleted.
 */
using System.Net;
using System.Text;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards {
    internal class ContestTotalPaidExcludeFromGroupRowFormatter : ContestTotalPaidRowFormatter<ContestTotalPaidExcludeFromGroupRow> {
        protected override void Format(ContestTotalPaidExcludeFromGroupRow contestTotalPaidRow, IServer server, StringBuilder builder) {
            BLPlayerGroupName group = contestTotalPaidRow.PlayerGroup;
            string value = string.Format( "{0:N0} Exclude from '{1}'", contestTotalPaidRow.Count, WebUtility.HtmlEncode( group.Name ) );
            
            builder.Append( group.Status == PlayerGroupStatus.Deleted ? $"<s>{value}</s>" : value );
        }
    }
}
