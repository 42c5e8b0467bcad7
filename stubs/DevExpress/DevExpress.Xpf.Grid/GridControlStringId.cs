// Stand-in for the DevExpress type DevExpress.Xpf.Grid.GridControlStringId (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Grid
{
    /// <summary>
    /// This stub holds only these twenty ids; the DevExpress enum defines many more.
    /// </summary>
    public enum GridControlStringId
    {
        MenuFooterSum,
        MenuFooterMin,
        MenuFooterMax,
        MenuFooterCount,
        MenuFooterAverage,
        DefaultSummaryFormatString_Sum,
        DefaultSummaryFormatString_Min,
        DefaultSummaryFormatString_Max,
        DefaultSummaryFormatString_Avg,
        DefaultSummaryFormatString_Count,
        DefaultSummaryFormatStringInSameColumn_Sum,
        DefaultSummaryFormatStringInSameColumn_Min,
        DefaultSummaryFormatStringInSameColumn_Max,
        DefaultSummaryFormatStringInSameColumn_Avg,
        DefaultSummaryFormatStringInSameColumn_Count,
        DefaultGroupSummaryFormatStringInSameColumn_Sum,
        DefaultGroupSummaryFormatStringInSameColumn_Min,
        DefaultGroupSummaryFormatStringInSameColumn_Max,
        DefaultGroupSummaryFormatStringInSameColumn_Avg,
        DefaultGroupSummaryFormatStringInSameColumn_Count
    }
}
