/*
 * Renders an exclude-from-group reward as HTML text. The group name is HTML-encoded inside quotes,
 * and the whole text is wrapped in <s> when the group is deleted; for example, A&B gives Exclude
 * from 'A&amp;B'.
 */
using System.Net;
using System.Text;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward
{
    internal class ExcludeFromGroupBonusRewardFormatter : BonusRewardRowFormatter<BLExcludeFromGroupBonusReward>
    {
        protected override void Format(BLExcludeFromGroupBonusReward bonusReward, StringBuilder builder)
        {
            BLPlayerGroupName playerGroupName = bonusReward.PlayerGroupName;

            string text = "Exclude from '" + WebUtility.HtmlEncode(playerGroupName.Name) + "'";
            builder.Append(playerGroupName.Status == PlayerGroupStatus.Deleted ? $"<s>{text}</s>" : text);
        }
    }
}
