/*
 * Configures how the IsOpened column of table history rows is rendered. The boolean appears as the
 * text "Opened" or "Closed", and closed tables are drawn in the gray user colour.
 */
using System.Drawing;

using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.TablesHistory;

internal class PokerTableReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<PokerTableGroupHistoryReport>
{
    public override void Configure()
    {
        WithProperty(pokerTableGroupHistoryReport => pokerTableGroupHistoryReport.IsOpened)
            .HasValueFormatter(Format)
            .HasColorFormatter(FormatColor);
    }

    private static string Format(bool isOpened)
    {
        return isOpened ? "Opened" : "Closed";
    }

    private static Color? FormatColor(bool isOpened)
    {
        // A null colour leaves open rows in the default colour.
        return isOpened ? null : UserColors.GrayColor;
    }
}
