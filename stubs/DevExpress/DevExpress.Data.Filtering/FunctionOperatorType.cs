// Stand-in for the DevExpress type DevExpress.Data.Filtering.FunctionOperatorType (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Data.Filtering
{
    /// <summary>The functions a filter can call.</summary>
    public enum FunctionOperatorType
    {
        None,
        IsNullOrEmpty,
        Contains,
        Like,
        IsOutlookIntervalNextWeek,
        IsOutlookIntervalTomorrow,
        IsOutlookIntervalToday,
        IsOutlookIntervalYesterday,
        IsOutlookIntervalLastWeek,
        IsLastMonth,
        IsNextMonth,
        IsThisMonth,
        IsThisWeek,
        IsThisYear,
        IsLastYear
    }
}
