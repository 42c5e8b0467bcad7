/*
 * Reports total fees as its value and keeps four fee parts: buy-in, rebuy, addon and additional
 * buy-in fees. The descriptor lists each part on its own line with the server format provider,
 * including zero amounts, and leaves the total out of the description.
 */
using System.Text;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo
{
    internal class TotalFeesDetails : ReportValue<Money>
    {
        public Money TotalBuyInFee { get; }
        public Money TotalRebuyFee { get; }
        public Money TotalAddonFee { get; }
        public Money TotalAdditionalBuyInFee { get; }

        public TotalFeesDetails(Money amount, Money totalBuyInFee, Money totalRebuyFee, Money totalAddonFee, Money totalAdditionalBuyInFee) : base(amount)
        {
            this.TotalBuyInFee = totalBuyInFee;
            this.TotalRebuyFee = totalRebuyFee;
            this.TotalAddonFee = totalAddonFee;
            this.TotalAdditionalBuyInFee = totalAdditionalBuyInFee;
        }
    }

    internal class TotalFeesDetailsReportPropertyDescriptor : ReportPropertyDescriptor<TotalFeesDetails>
    {
        public TotalFeesDetailsReportPropertyDescriptor()
        {
            HasValueDescriptionFormatter(FormatDescription);
        }

        private static string FormatDescription(TotalFeesDetails totalFeesDetails, BLReportBase context)
        {
            var provider = context.ServerFormatProvider;

            StringBuilder builder = new StringBuilder();
            // Example output: "50 buyin fees", "10 rebuy fees", "0 addon fees", "0 additional
            // buyin fees", in that fixed order.
            builder.AppendFormat(provider, "{0} buyin fees", totalFeesDetails.TotalBuyInFee);
            builder.AppendLine();
            builder.AppendFormat(provider, "{0} rebuy fees", totalFeesDetails.TotalRebuyFee);
            builder.AppendLine();
            builder.AppendFormat(provider, "{0} addon fees", totalFeesDetails.TotalAddonFee);
            builder.AppendLine();
            builder.AppendFormat(provider, "{0} additional buyin fees", totalFeesDetails.TotalAdditionalBuyInFee);

            return builder.ToString();
        }
    }
}
