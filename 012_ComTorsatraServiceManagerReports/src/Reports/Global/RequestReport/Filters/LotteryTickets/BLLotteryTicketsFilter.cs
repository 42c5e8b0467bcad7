/*
 * Holds the contest and the issue-date and ticket-number ranges a lottery tickets export is
 * requested with, and turns them into a TLotteryTicketsFilter when the request is sent.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.LotteryTickets
{
    /// <summary>
    /// Filter of the lottery tickets export of one contest: by issue date or by ticket numbers.
    /// </summary>
    internal class BLLotteryTicketsFilter : BLBaseRequestReportFilter
    {
        /// <summary>
        /// Both ranges start as new empty objects; the properties are get-only, so editors change
        /// these instances in place rather than replacing them.
        /// </summary>
        public BLLotteryTicketsFilter(BLBaseGUID contestGuid)
        {
            ContestGuid = contestGuid;
            IssueDate = new BLDateTimeRange();
            Number = new BLIntRangeFilter();
        }

        public BLBaseGUID ContestGuid { get; }

        public BLDateTimeRange IssueDate { get; }

        public BLIntRangeFilter Number { get; }

        /// <summary>
        /// Each call builds a new transport from the current values through TLConverter.
        /// </summary>
        public override TReportFilter CreateTransport()
        {
            return new TLotteryTicketsFilter
            {
                contestGuid = TLConverter.PrepareGuid(ContestGuid),
                issueDate = TLConverter.PrepareDateRange(IssueDate),
                number = TLConverter.PrepareInRangeFilter(Number)
            };
        }
    }
}
