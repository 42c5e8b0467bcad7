/*
 * Reports the overlay amount as its value and keeps the guaranteed prize, total buy-ins, knockout
 * pool and a canceled-after-start flag for explaining it. The descriptor formats both value and
 * description with the report's server format provider. When neither the overlay nor the guarantee
 * is positive, both texts collapse to "-". Otherwise the description is either a single
 * cancellation sentence or a line-by-line breakdown.
 */
using System.Text;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo
{
    internal class OverlayGuaranteedPrize : MoneyReportValue
    {
        public Money GuaranteedPrize { get; }
        public Money TotalBuyIns { get; }

        public bool TournamentCanceledAfterStart { get; }
        public Money KnockoutPool { get; }

        public OverlayGuaranteedPrize(Money overlay, Money guaranteedPrize, Money totalBuyIns, bool tournamentCanceledAfterStart, Money knockoutPool)
            : base(overlay)
        {
            GuaranteedPrize = guaranteedPrize;
            TotalBuyIns = totalBuyIns;
            TournamentCanceledAfterStart = tournamentCanceledAfterStart;
            KnockoutPool = knockoutPool;
        }
    }

    internal class OverlayGuaranteedPrizePropertyDescriptor : ReportPropertyDescriptor<OverlayGuaranteedPrize>
    {
        public OverlayGuaranteedPrizePropertyDescriptor()
        {
            this.HasValueFormatter<string>(FormatValue);
            HasValueDescriptionFormatter(FormatDescription);
        }

        private static string FormatValue(OverlayGuaranteedPrize overlay, BLReportBase context)
        {
            // Only the overlay or the guarantee needs to be positive: a zero overlay with a
            // positive guarantee still prints the zero amount instead of "-".
            if (!(overlay.Value > Money.ZERO || overlay.GuaranteedPrize > Money.ZERO))
            {
                return "-";
            }

            return overlay.Value.ToString(context.ServerFormatProvider);
        }

        private static string FormatDescription(OverlayGuaranteedPrize overlay, BLReportBase context)
        {
            // The same test as in FormatValue, written with both negations expanded, so the value
            // and the description switch to "-" together.
            if (overlay.Value <= Money.ZERO && overlay.GuaranteedPrize <= Money.ZERO)
            {
                return "-";
            }


            // A cancellation after start skips the breakdown and reports only the total overlay in
            // one sentence.
            if (overlay.TournamentCanceledAfterStart)
            {
                string overlayAmount = overlay.Value.ToString(context.ServerFormatProvider);
                return "Total " + overlayAmount + " paid from house (before and after tournament cancellation)";
            }

            // The breakdown starts with the guarantee, then subtracts buy-ins; a guarantee of 1000
            // with 800 in buy-ins prints "+ 1000 GTD" and then "- 800 total buy-ins".
            var provider = context.ServerFormatProvider;
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat(provider, "+ {0} GTD", overlay.GuaranteedPrize);
            builder.AppendLine();
            builder.AppendFormat(provider, "- {0} total buy-ins", overlay.TotalBuyIns);
            // A knockout pool of zero or less adds no line.
            if (overlay.KnockoutPool > Money.ZERO)
            {
                builder.AppendLine();
                builder.AppendFormat(provider, "- {0} knockout pool", overlay.KnockoutPool);
            }
            return builder.ToString();
        }
    }
}
