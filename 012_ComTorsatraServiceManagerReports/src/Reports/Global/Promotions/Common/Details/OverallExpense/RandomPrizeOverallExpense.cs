/*
 * Report-side copy of a random prize expense row. It holds the prize name and its count exactly as
 * received in the transport row.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details.OverallExpense
{
    public class RandomPrizeOverallExpense : IPromoBonusOverallExpenseRow
    {
        public RandomPrizeOverallExpense(TRandomPrizeOverallExpense randomPrizeOverallExpense)
        {
            Count = randomPrizeOverallExpense.count;
            Name = randomPrizeOverallExpense.name;
        }

        public int Count { get; }
        public string Name { get; }
    }
}
