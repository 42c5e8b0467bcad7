/*
 * Registers a formatter that shows a BountyJackpotWin cell as its amount followed by the count in
 * parentheses, formatted with the report's server format provider.
 */
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;

internal class BountyJackpotWinReportPropertyDescriptor : ReportPropertyDescriptor<BountyJackpotWin>
{
    public BountyJackpotWinReportPropertyDescriptor()
    {
        this.HasValueFormatter(Format);
    }

    private static string Format(BountyJackpotWin value, BLReportBase context)
    {
        // A zero amount shows as an empty cell even when Count is nonzero. Otherwise, for example,
        // count 3 gives the amount text followed by " (3)".
        return value.Amount.IsZero
            ? string.Empty
            : string.Format(context.ServerFormatProvider, "{0} ({1})", value.Amount, value.Count);
    }
}
