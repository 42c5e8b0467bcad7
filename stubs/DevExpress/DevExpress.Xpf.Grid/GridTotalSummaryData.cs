// Stand-in for the DevExpress type DevExpress.Xpf.Grid.GridTotalSummaryData (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Grid
{
    /// <summary>What a total summary's template is bound to: its column, summary item and value.</summary>
    public class GridTotalSummaryData : GridColumnData
    {
        public SummaryItemBase Item { get; set; }

        public object Value { get; set; }
    }
}
