/*
 * Pairs a knockout fee amount, the reported value, with the number of times it was paid. The
 * matching descriptor registers a description formatter that shows only the count, so a count of 3
 * reads "paid 3 times".
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo
{
    internal class KnockoutFeeDetails : ReportValue<Money>
    {
        /// <summary>
        /// Shown only in the description text; the money value itself comes from the base
        /// ReportValue.
        /// </summary>
        public int KnockoutCount { get; }

        public KnockoutFeeDetails(Money knockoutFee, int knockoutCount)
            : base(knockoutFee)
        {
            KnockoutCount = knockoutCount;
        }
    }

    internal class KnockoutFeeDetailsReportPropertyDescriptor : ReportPropertyDescriptor<KnockoutFeeDetails>
    {
        public KnockoutFeeDetailsReportPropertyDescriptor()
        {
            HasValueDescriptionFormatter(FormatDescription);
        }

        private static string FormatDescription(KnockoutFeeDetails knockoutFeeDetails)
        {
            return $"paid {knockoutFeeDetails.KnockoutCount} times";
        }
    }
}
