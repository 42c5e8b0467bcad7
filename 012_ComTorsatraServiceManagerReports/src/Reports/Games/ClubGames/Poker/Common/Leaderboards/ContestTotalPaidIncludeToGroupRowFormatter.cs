/*
 * Writes an include-to-group row as the count, with thousands separators and no decimals, followed
 * by the HTML-encoded group name in quotes, such as "3 Include to 'Name'". The text is wrapped in
 * <s> tags when the group's status is Deleted.
 */
using System.Net;
using System.Text;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards {
    internal class ContestTotalPaidIncludeToGroupRowFormatter : ContestTotalPaidRowFormatter<ContestTotalPaidIncludeToGroupRow> {
        protected override void Format(ContestTotalPaidIncludeToGroupRow contestTotalPaidRow, IServer server, StringBuilder builder) {
            BLPlayerGroupName group = contestTotalPaidRow.PlayerGroup;
            string value = string.Format( "{0:N0} Include to '{1}'", contestTotalPaidRow.Count, WebUtility.HtmlEncode( group.Name ) );
            
            builder.Append( group.Status == PlayerGroupStatus.Deleted ? $"<s>{value}</s>" : value );
        }
    }
}
