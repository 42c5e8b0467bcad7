/*
 * View model for an include-to-group expense. It copies Count and Group from the report row once,
 * and they stay read-only after that.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details.OverallExpense.View
{
    public class IncludeToGroupRowOverallExpenseViewModel : OverallExpenseViewModel
    {
        public IncludeToGroupRowOverallExpenseViewModel(IncludeToGroupRowOverallExpense includeToGroupRowOverallExpense)
        {
            Count = includeToGroupRowOverallExpense.Count;
            Group = includeToGroupRowOverallExpense.Group;
        }

        public int Count { get; }
        public string Group { get; }
    }
}
