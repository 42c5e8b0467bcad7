// Stand-in for the DevExpress type DevExpress.XtraVerticalGrid.Rows.VGridOptionsRow (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraVerticalGrid.Rows
{
    /// <summary>What a vertical grid row lets the user do.</summary>
    public class VGridOptionsRow
    {
        public bool AllowFocus { get; set; } = true;
    }
}
