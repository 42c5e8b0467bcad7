// Stand-in for the DevExpress type DevExpress.Data.Filtering.Helpers.ClauseType (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Data.Filtering.Helpers
{
    /// <summary>The operations a filter clause can take.</summary>
    public enum ClauseType
    {
        Equals,
        DoesNotEqual,
        Greater,
        GreaterOrEqual,
        Less,
        LessOrEqual,
        Between,
        NotBetween,
        Contains,
        DoesNotContain,
        BeginsWith,
        EndsWith,
        Like,
        NotLike,
        IsNull,
        IsNotNull,
        AnyOf,
        NoneOf,
        IsNullOrEmpty,
        IsNotNullOrEmpty,
        IsBeyondThisYear,
        IsLaterThisYear,
        IsLaterThisMonth,
        IsNextWeek,
        IsLaterThisWeek,
        IsTomorrow,
        IsToday,
        IsYesterday,
        IsEarlierThisWeek,
        IsLastWeek,
        IsEarlierThisMonth,
        IsEarlierThisYear,
        IsPriorThisYear
    }
}
