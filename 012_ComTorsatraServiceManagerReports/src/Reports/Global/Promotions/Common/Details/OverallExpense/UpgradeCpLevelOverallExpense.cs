/*
 * Report-side copy of an UpgradeCpLevel expense row. It takes the count and the level name from
 * the transport row when constructed.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details.OverallExpense
{
    public class UpgradeCpLevelOverallExpense : IPromoBonusOverallExpenseRow
    {
        public UpgradeCpLevelOverallExpense(TUpgradeCpLevelOverallExpense upgradeCpLevelOverallExpense)
        {
            Count = upgradeCpLevelOverallExpense.count;
            LevelName = upgradeCpLevelOverallExpense.levelName;
        }

        public int Count { get; }
        public string LevelName { get; }
    }
}
