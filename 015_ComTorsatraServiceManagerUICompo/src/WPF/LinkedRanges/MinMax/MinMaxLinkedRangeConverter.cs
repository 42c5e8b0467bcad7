/*
 * Displays a range from the Min-to-Max list: one N-formatted number when FROM equals TO, otherwise
 * "a – b".
 */
using Com.Torsatra.ServiceManager.BizLogic.LinkedRanges;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.LinkedRanges.MinMax
{
    public class MinMaxLinkedRangeConverter : LinkedRangeConverter
    {
        protected override string FormatRange(LinkedRange range)
        {
            if (range.From == range.To)
            {
                return range.From.ToString("N");
            }

            return $"{range.From:N} – {range.To:N}";
        }
    }
}
