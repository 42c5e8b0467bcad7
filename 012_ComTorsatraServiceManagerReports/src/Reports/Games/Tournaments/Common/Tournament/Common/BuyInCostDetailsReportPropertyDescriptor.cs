/*
 * Registers a description for buy-in cost values. The prize-pool share and the fee always appear,
 * followed by optional knockout bounty and bounty jackpot fee lines, each on its own line.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using System.Text;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common;

internal class BuyInCostDetailsReportPropertyDescriptor : ReportPropertyDescriptor<BuyInCostDetails>
{
    public BuyInCostDetailsReportPropertyDescriptor()
    {
        HasValueDescriptionFormatter(FormatDescription);
    }

    private static string FormatDescription(BuyInCostDetails buyInCostDetails, BLReportBase context)
    {
        var format = context.ServerFormatProvider;

        var text = new StringBuilder();

        text.AppendFormat(format, "{0} to prize pool", buyInCostDetails.BuyInPrizeFee);
        text.AppendLine();

        text.AppendFormat(format, "{0} fee", buyInCostDetails.BuyInFee);

        // Null means the tournament lacks the Knockout attribute, so no line is added.
        if (buyInCostDetails.KnockoutBounty != null)
        {
            text.AppendLine();
            text.AppendFormat(format, "{0} knockout bounty", buyInCostDetails.KnockoutBounty);
        }

        // The bounty jackpot line needs the feature switched on for the report's server and also a
        // stored fee. For example, a knockout tournament with both gives four lines.
        var hasBountyJackpot = context.FeatureManager.HasFeature(new Feature(FeatureKeys.BOUNTY_JACKPOT), context.Server, null);

        if (hasBountyJackpot)
        {
            if (buyInCostDetails.BountyJpFee != null)
            {
                text.AppendLine();
                text.AppendFormat(format, "{0} bounty JP fee", buyInCostDetails.BountyJpFee);
            }
        }

        return text.ToString();
    }
}
