/*
 * Turns a received monthly club revenue filter into label/value pairs for display. The constructor
 * formats the month, currencies and faces once, and Properties returns them in a new list on each
 * read.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerClientFromClub;

#region Imports

using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BizLogic;

#endregion

/*Revenue Per Client From Club Filter View*/
internal class BLRevenuePerClientFromClubFilterView : BLBaseReportFilterView
{
    private readonly string yearMonthFilter;
    private readonly (bool isAllDataSelected, IReadOnlyList<string> values)? faces;
    private readonly (bool isAllDataSelected, IReadOnlyList<string> values)? walletsSelector;

    public BLRevenuePerClientFromClubFilterView(TRevenuePerClientFromClubFilterView transport,
        BizLogic.IServer server) : base(transport, server)
    {
        // Year and month arrive as separate transport fields and are merged into one display
        // string.
        yearMonthFilter = FormatYearMonth(transport.year, transport.month);
        walletsSelector = FormatWallets(transport.walletTypes, transport.allWalletTypes);
        faces = FormatFaces(transport.faces, transport.allFaces);
    }

    /// <summary>
    /// Labels are fixed text, and each entry pairs one label with a value computed in the
    /// constructor.
    /// </summary>
    public override IReadOnlyList<(string, object)> Properties => new List<(string, object)>
    {
        ("Reporting month", yearMonthFilter),
        ("Currencies", walletsSelector),
        ("Face", faces)
    };
}
