/*
 * Renders an offline prize reward as Offline prize followed by its HTML-encoded prize text in
 * single quotes.
 */
using System.Net;
using System.Text;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward
{
    internal class OfflineBonusRewardFormatter : BonusRewardRowFormatter<BLOfflineBonusReward>
    {
        protected override void Format(BLOfflineBonusReward bonusReward, StringBuilder builder)
        {
            builder.Append("Offline prize '" + WebUtility.HtmlEncode(bonusReward.Prize) + "'");
        }
    }
}
