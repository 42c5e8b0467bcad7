/*
 * Renders a money reward. The amount is formatted with the server's format provider, then followed
 * by BM only for the bonus pocket, and by the HTML-encoded description in quotes when one is
 * present.
 */
using System.Net;
using System.Text;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward
{
    internal class MoneyBonusRewardFormatter : BonusRewardRowFormatter<BLMoneyBonusReward>
    {
        protected override void Format(BLMoneyBonusReward bonusReward, StringBuilder builder)
        {
            Money amount = bonusReward.Amount;
            builder.Append(amount.ToString(bonusReward.SessionData.ServerFormatProvider));

            if (amount.Pocket == PocketType.Bonus)
            {
                builder.Append(" BM");
            }

            string description = bonusReward.Description;
            // Null and empty descriptions both add nothing, so no empty quotes appear.
            if (!string.IsNullOrEmpty(description))
            {
                builder.Append(" '" + WebUtility.HtmlEncode(description) + "'");
            }
        }
    }
}
