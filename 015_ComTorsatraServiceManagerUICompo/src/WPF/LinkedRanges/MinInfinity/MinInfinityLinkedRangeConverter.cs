/*
 * Displays a range from the Min-to-infinity list, using the current culture's N format: one number
 * for a single value, "a – b" for a closed range, or "a and more" for an open-ended one.
 */
using Com.Torsatra.ServiceManager.BizLogic.LinkedRanges;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.LinkedRanges.MinInfinity
{
    public class MinInfinityLinkedRangeConverter : LinkedRangeConverter
    {
        protected override string FormatRange(LinkedRange range)
        {
            if (range.From == range.To)
            {
                return range.From.ToString("N");
            }

            if (range.To.HasValue)
            {
                return $"{range.From:N} – {range.To:N}";
            }

            return $"{range.From:N} and more";
        }
    }
}
