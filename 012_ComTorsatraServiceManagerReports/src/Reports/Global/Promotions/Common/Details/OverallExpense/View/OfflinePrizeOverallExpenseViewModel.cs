/*
 * View model for an offline prize expense. It copies the prize Count and Name from the report row
 * into read-only properties.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details.OverallExpense.View
{
    public class OfflinePrizeOverallExpenseViewModel : OverallExpenseViewModel
    {
        public OfflinePrizeOverallExpenseViewModel(OfflinePrizeOverallExpense offlinePrizeOverallExpense)
        {
            Count = offlinePrizeOverallExpense.Count;
            Name = offlinePrizeOverallExpense.Name;
        }

        public int Count { get; }
        public string Name { get; }
    }
}
