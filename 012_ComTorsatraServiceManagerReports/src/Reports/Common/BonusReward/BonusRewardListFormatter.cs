/*
 * Formats a list of bonus rewards as one HTML string. Each reward is rendered by
 * BonusRewardFormatter, and rewards are separated by <br>. The report-property path shows lock
 * notes and no indent, while FormatBonuses takes both flags and an existing builder.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward
{
    internal class BonusRewardListFormatter : StringValuePropertyFormatter<SummableValues<BLBonusReward>>
    {
        public override string Format(SummableValues<BLBonusReward> bonuses, BLReportBase context)
        {
            StringBuilder builder = new StringBuilder();
            
            FormatBonuses(bonuses.Objects, true, false, builder);

            return builder.ToString();
        }

        public static void FormatBonuses(IReadOnlyList<BLBonusReward> bonuses, bool showLocked, bool shift, StringBuilder builder)
        {
            // The separator is skipped by reference identity with the last element. An empty list
            // appends nothing, a one-item list gets no <br>, and an instance that also sits last
            // gets no separator at any position.
            BLBonusReward lastBonus = bonuses.LastOrDefault();
            foreach (BLBonusReward bonus in bonuses)
            {
                if (shift)
                {
                    // Puts a two-space indent before each reward when shift is set.
                    builder.Append("  ");
                }

                BonusRewardFormatter.Format(bonus, builder, showLocked);
                if (!ReferenceEquals(bonus, lastBonus))
                {
                    builder.Append("<br>");
                }
            }
        }
    }
}
