// Stand-in for the DevExpress type DevExpress.XtraGrid.Columns.OptionsColumnFilter (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraGrid.Columns
{
    /// <summary>How a column can be filtered.</summary>
    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;

        public bool AllowAutoFilter { get; set; } = true;
    }
}
