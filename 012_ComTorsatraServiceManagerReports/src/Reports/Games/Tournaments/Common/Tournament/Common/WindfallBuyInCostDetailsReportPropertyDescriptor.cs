/*
 * Registers a description for windfall buy-in values: the pot share, the fee and the jackpot fee
 * on three lines, plus a bounty jackpot fee line when that feature is on.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using System;
using System.Text;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common;

internal class WindfallBuyInCostDetailsReportPropertyDescriptor : ReportPropertyDescriptor<WindfallBuyInCostDetails>
{
    public WindfallBuyInCostDetailsReportPropertyDescriptor()
    {
        HasValueDescriptionFormatter(FormatDescription);
    }

    private static string FormatDescription(WindfallBuyInCostDetails windfallBuyInCostDetails, BLReportBase context)
    {
        IFormatProvider format = context.ServerFormatProvider;

        var text = new StringBuilder();

        // The prize share is labelled as going to the windfall pot, not the prize pool as in the
        // regular buy-in description.
        text.AppendFormat(format, "{0} to windfall pot", windfallBuyInCostDetails.BuyInPrizeFee);
        text.AppendLine();

        text.AppendFormat(format, "{0} fee", windfallBuyInCostDetails.BuyInFee);
        text.AppendLine();

        text.AppendFormat(format, "{0} jackpot fee", windfallBuyInCostDetails.JackpotFee);

        // Only the feature switch for the report's server is checked. The fee is non-nullable, so
        // with the feature on its line always appears, even when the amount is zero.
        var hasBountyJackpot = context.FeatureManager.HasFeature(new Feature(FeatureKeys.BOUNTY_JACKPOT), context.Server, null);

        if (hasBountyJackpot)
        {
            text.AppendLine();
            text.AppendFormat(format, "{0} bounty JP fee", windfallBuyInCostDetails.BountyJpFee);
        }

        return text.ToString();
    }
}
