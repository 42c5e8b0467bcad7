/*
 * Reports the prize pool as its value and keeps the parts it is described by: buy-in prize fees,
 * overlay and prizes carried over from earlier stages. The descriptor writes one "+" line per part
 * using the server format provider. The buy-in line is always printed; the other two appear only
 * when their amount is nonzero.
 */
using System;
using System.Text;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo
{
    internal class PrizePoolDetails : ReportValue<Money>
    {
        public Money TotalBuyInPrizeFee { get; }
        public Money Overlay { get; }
        public Money AdditionalPrizes { get; }

        public PrizePoolDetails(Money prizePool, Money totalBuyInPrizeFee, Money overlay, Money additionalPrizes)
            : base(prizePool)
        {
            TotalBuyInPrizeFee = totalBuyInPrizeFee;
            Overlay = overlay;
            AdditionalPrizes = additionalPrizes;
        }
    }

    internal class PrizePoolDetailsReportPropertyDescriptor : ReportPropertyDescriptor<PrizePoolDetails>
    {
        public PrizePoolDetailsReportPropertyDescriptor()
        {
            HasValueDescriptionFormatter(FormatDescription);
        }

        private static string FormatDescription(PrizePoolDetails prizePoolDetails, BLReportBase context)
        {
            IFormatProvider provider = context.ServerFormatProvider;

            StringBuilder builder = new StringBuilder();
            builder.AppendFormat(provider, "+ {0} total buy-ins", prizePoolDetails.TotalBuyInPrizeFee);
            // Tested with != rather than >, so a negative overlay still gets its own line.
            if (prizePoolDetails.Overlay != Money.ZERO)
            {
                builder.AppendLine();
                builder.AppendFormat(provider, "+ {0} overlay", prizePoolDetails.Overlay);
            }

            // Example: buy-ins 900, overlay 0 and additional 100 give "+ 900 total buy-ins" and
            // then "+ 100 moved from prev stages".
            if (prizePoolDetails.AdditionalPrizes != Money.ZERO)
            {
                builder.AppendLine();
                builder.AppendFormat(provider, "+ {0} moved from prev stages", prizePoolDetails.AdditionalPrizes);
            }

            return builder.ToString();
        }
    }
}
