/*
 * Renders a level-change reward as Change level to followed by the HTML-encoded level name in
 * single quotes.
 */
using System.Net;
using System.Text;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward
{
    internal class UpgradeCpLevelBonusRewardFormatter : BonusRewardRowFormatter<BLUpgradeCpLevelBonusReward>
    {
        protected override void Format(BLUpgradeCpLevelBonusReward bonusReward, StringBuilder builder)
        {
            builder.Append("Change level to '" + WebUtility.HtmlEncode(bonusReward.LevelName) + "'");
        }
    }
}
