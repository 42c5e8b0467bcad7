/*
 * Renders a random prize reward as Random prize followed by its HTML-encoded name in single
 * quotes.
 */
using System.Net;
using System.Text;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward
{
    internal class RandomBonusRewardFormatter : BonusRewardRowFormatter<BLRandomBonusReward>
    {
        protected override void Format(BLRandomBonusReward bonusReward, StringBuilder builder)
        {
            builder.Append("Random prize '" + WebUtility.HtmlEncode(bonusReward.Name) + "'");
        }
    }
}
