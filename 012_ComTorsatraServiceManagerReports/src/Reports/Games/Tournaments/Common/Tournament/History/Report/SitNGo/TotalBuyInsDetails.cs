/*
 * Reports the combined prize-fee total of a tournament's entries as its value and keeps four
 * parts: buy-ins, rebuys, addons and additional buy-ins. The descriptor formats the parts with the
 * server format provider, one per line, and does not print the total itself. In BLBaseSitNGoInfo
 * this backs the "- B+R+A" property.
 */
using System;
using System.Text;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo
{
    internal class TotalBuyInsDetails : ReportValue<Money>
    {
        /// <summary>
        /// Despite sharing a name with PrizePoolDetails.TotalBuyInPrizeFee, this value is passed in
        /// separately and is not linked to it here.
        /// </summary>
        public Money TotalBuyInPrizeFee { get; }
        public Money TotalRebuyPrizeFee { get; }
        public Money TotalAddonPrizeFee { get; }
        public Money TotalAdditionalBuyIn { get; }

        public TotalBuyInsDetails(Money amount, Money totalBuyInPrizeFee, Money totalRebuyPrizeFee, Money totalAddonPrizeFee, Money totalAdditionalBuyIn)
            : base(amount)
        {
            this.TotalBuyInPrizeFee = totalBuyInPrizeFee;
            this.TotalRebuyPrizeFee = totalRebuyPrizeFee;
            this.TotalAddonPrizeFee = totalAddonPrizeFee;
            this.TotalAdditionalBuyIn = totalAdditionalBuyIn;
        }
    }

    internal class TotalBuyInsDetailsReportPropertiesDescriptor : ReportPropertyDescriptor<TotalBuyInsDetails>
    {
        public TotalBuyInsDetailsReportPropertiesDescriptor()
        {
            HasValueDescriptionFormatter(FormatDescription);
        }

        private static string FormatDescription(TotalBuyInsDetails totalBuyInsDetails, BLReportBase context)
        {
            IFormatProvider provider = context.ServerFormatProvider;

            StringBuilder builder = new StringBuilder();
            // Every line is printed even when its amount is zero, unlike PrizePoolDetails;
            // example: "100 buyins", "20 rebuys", "0 addons", "0 additional buyins".
            builder.AppendFormat(provider, "{0} buyins", totalBuyInsDetails.TotalBuyInPrizeFee);
            builder.AppendLine();
            builder.AppendFormat(provider, "{0} rebuys", totalBuyInsDetails.TotalRebuyPrizeFee);
            builder.AppendLine();
            builder.AppendFormat(provider, "{0} addons", totalBuyInsDetails.TotalAddonPrizeFee);
            builder.AppendLine();
            builder.AppendFormat(provider, "{0} additional buyins", totalBuyInsDetails.TotalAdditionalBuyIn);

            return builder.ToString();
        }
    }
}
