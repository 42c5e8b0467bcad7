using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.LotteryTickets
{
    /// <summary>
    /// Read-only list of the lottery tickets filter a report was requested with; the contest is
    /// shown by the name the server keeps with the filter.
    /// </summary>
    internal class BLLotteryTicketsFilterView : BLBaseReportFilterView
    {
        private readonly string contestName;
        private readonly string issueDate;
        private readonly string number;

        public BLLotteryTicketsFilterView(TLotteryTicketsFilterView transport, IServer server) : base(transport, server)
        {
            contestName = transport.contestName;
            issueDate = FormatDateRange(transport.issueDate);
            number = FormatIntRange(transport.number);
        }

        public override IReadOnlyList<(string, object)> Properties =>
            new List<(string, object)>
            {
                ("Contest", contestName),
                ("Issue date", issueDate),
                ("Ticket number", number),
            };
    }
}
