namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details.OverallExpense
{
    /// <summary>
    /// One row of the overall expenses of a promotion's bonuses.
    /// </summary>
    public interface IPromoBonusOverallExpenseRow
    {
    }
}
