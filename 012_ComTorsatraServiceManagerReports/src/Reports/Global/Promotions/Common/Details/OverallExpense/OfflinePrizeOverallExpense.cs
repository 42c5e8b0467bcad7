/*
 * Report-side copy of an offline prize expense row. The prize name and its count are taken from
 * the transport row in the constructor and never change.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details.OverallExpense
{
    public class OfflinePrizeOverallExpense : IPromoBonusOverallExpenseRow
    {
        public OfflinePrizeOverallExpense(TOfflinePrizeOverallExpense offlinePrizeOverallExpense)
        {
            Count = offlinePrizeOverallExpense.count;
            Name = offlinePrizeOverallExpense.name;
        }

        public int Count { get; }
        public string Name { get; }
    }
}
