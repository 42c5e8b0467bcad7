/*
 * Report-side copy of an include-to-group expense row. It takes the count and group name from the
 * transport row at construction, and neither value changes afterwards.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details.OverallExpense
{
    public class IncludeToGroupRowOverallExpense : IPromoBonusOverallExpenseRow
    {
        public IncludeToGroupRowOverallExpense(TIncludeToGroupRowOverallExpense includeToGroupRowOverallExpense)
        {
            Count = includeToGroupRowOverallExpense.count;
            Group = includeToGroupRowOverallExpense.group;
        }

        public int Count { get; }
        public string Group { get; }
    }
}
