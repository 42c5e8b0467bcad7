/*
 * Narrows lottery tickets by contest guid, issue date range and a ticket number range.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TLotteryTicketsFilter
        : TReportFilter
    {
        public TGuid contestGuid;
        public TDateRange issueDate;
        public TIntRange number;
    }
}
