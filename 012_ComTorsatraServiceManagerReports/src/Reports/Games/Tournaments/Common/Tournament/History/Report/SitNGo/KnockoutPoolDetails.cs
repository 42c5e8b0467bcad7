/*
 * Pairs the knockout pool amount, the reported value, with the number of knockouts. The descriptor
 * registers a description formatter that shows only that number, so 5 knockouts read "5 number of
 * knockouts".
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo
{
    internal class KnockoutPoolDetails : ReportValue<Money>
    {
        /// <summary>
        /// BLBaseSitNGoInfo exposes this type as its feature-tagged KnockoutPoolDetails property.
        /// </summary>
        public int KnockoutsNumber { get; }

        public KnockoutPoolDetails(Money amount, int knockoutsNumber) : base(amount)
        {
            KnockoutsNumber = knockoutsNumber;
        }
    }

    internal class KnockoutPoolDetailsReportPropertyDescriptor : ReportPropertyDescriptor<KnockoutPoolDetails>
    {
        public KnockoutPoolDetailsReportPropertyDescriptor()
        {
            HasValueDescriptionFormatter(FormatDescription);
        }

        private static string FormatDescription(KnockoutPoolDetails knockoutPoolDetails)
        {
            return $"{knockoutPoolDetails.KnockoutsNumber} number of knockouts";
        }
    }
}
