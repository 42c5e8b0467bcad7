/*
 * Renders an include-to-group reward as HTML text. The group name is HTML-encoded inside quotes,
 * and the whole text is wrapped in <s> when the group is deleted; for example, A&B gives Include
 * to 'A&amp;B'.
 */
using System.Net;
using System.Text;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward
{
    internal class IncludeToGroupBonusRewardFormatter : BonusRewardRowFormatter<BLIncludeToGroupBonusReward>
    {
        protected override void Format(BLIncludeToGroupBonusReward bonusReward, StringBuilder builder)
        {
            BLPlayerGroupName playerGroupName = bonusReward.PlayerGroupName;

            string text = "Include to '" + WebUtility.HtmlEncode(playerGroupName.Name) + "'";
            
            builder.Append(playerGroupName.Status == PlayerGroupStatus.Deleted ? $"<s>{text}</s>" : text);
        }
    }
}
