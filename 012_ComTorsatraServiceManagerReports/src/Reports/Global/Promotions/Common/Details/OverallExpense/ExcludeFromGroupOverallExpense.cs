/*
 * Report-side copy of an exclude-from-group expense row. The count and group name are read once
 * from the transport row in the constructor and exposed read-only.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details.OverallExpense
{
    public class ExcludeFromGroupOverallExpense : IPromoBonusOverallExpenseRow
    {
        public ExcludeFromGroupOverallExpense(TExcludeFromGroupOverallExpense excludeFromGroupOverallExpense)
        {
            Count = excludeFromGroupOverallExpense.count;
            Group = excludeFromGroupOverallExpense.group;
        }

        public int Count { get; }
        public string Group { get; }
    }
}
