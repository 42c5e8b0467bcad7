/*
 * Works like TLotteryTicketsFilter, but also carries the contest name alongside its guid.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TLotteryTicketsFilterView
        : TReportFilterView
    {
        public TGuid contestGuid;

        public String contestName;

        public TDateRange issueDate;

        public TIntRange number;
    }
}
