/*
 * Turns a received bingo revenue filter into read-only label/value pairs for display. The
 * constructor formats the reporting period and the chosen remote systems once, and Properties only
 * hands out those stored values.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenueFromMicrogamingBingo;

#region Imports

using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;

#endregion

/*Revenue From Microgaming Bingo*/
internal class BLRevenueFromMicrogamingBingoFilterView : BLBaseReportFilterView
{
    /// <summary>
    /// Pairs an all-selected flag with the names of the remote systems picked for the report.
    /// </summary>
    private readonly (bool isAllDataSelected, IReadOnlyList<string> values)? remoteSystems;
    private readonly string reportPeriod;

    public BLRevenueFromMicrogamingBingoFilterView(TRevenueFromMicrogamingBingoFilterView transport,
        IServer server) : base(transport, server)
    {
        reportPeriod = FormatDateRange(transport.reportingPeriod);
        // Looks up the transport's remote system ids in the session's remote system names and
        // passes the all-remote-systems flag along with them.
        remoteSystems = FormatDictionary(sessionData.RemoteSystemsConfig.RemoteSystemNames, transport.remoteSystemIds,
            transport.allRemoteSystems);
    }

    public override IReadOnlyList<(string, object)> Properties =>
        new List<(string, object)>
        {
            ("Reporting period", reportPeriod),
            ("Remote system", remoteSystems)
        };
}
