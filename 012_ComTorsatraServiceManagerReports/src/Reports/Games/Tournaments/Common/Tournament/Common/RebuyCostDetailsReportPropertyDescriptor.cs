/*
 * Registers a description for rebuy cost values, handed to the base class in the constructor, that
 * renders two lines: the prize-pool share, then the fee.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using System.Text;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common;

internal class RebuyCostDetailsReportPropertyDescriptor : ReportPropertyDescriptor<RebuyCostDetails>
{
    public RebuyCostDetailsReportPropertyDescriptor()
    {
        HasValueDescriptionFormatter(FormatDescription);
    }

    private static string FormatDescription(RebuyCostDetails rebuyCostDetails, BLReportBase context)
    {
        // Both amounts are formatted with the report's server format provider rather than the
        // current culture.
        var format = context.ServerFormatProvider;

        var text = new StringBuilder();

        text.AppendFormat(format, "{0} to prize pool", rebuyCostDetails.RebuyPrizeFee);
        text.AppendLine();

        text.AppendFormat(format, "{0} fee", rebuyCostDetails.RebuyFee);

        return text.ToString();
    }
}
