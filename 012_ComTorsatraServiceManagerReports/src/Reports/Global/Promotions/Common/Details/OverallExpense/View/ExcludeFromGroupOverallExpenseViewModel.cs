/*
 * View model for an exclude-from-group expense. It copies Count and Group from the report row, so
 * the view binds to values fixed at construction.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details.OverallExpense.View
{
    internal class ExcludeFromGroupOverallExpenseViewModel : OverallExpenseViewModel
    {
        public ExcludeFromGroupOverallExpenseViewModel(ExcludeFromGroupOverallExpense excludeFromGroupOverallExpense)
        {
            Count = excludeFromGroupOverallExpense.Count;
            Group = excludeFromGroupOverallExpense.Group;
        }

        public int Count { get; }
        public string Group { get; }
    }
}
