// Stand-in for the DevExpress type DevExpress.XtraLayout.OptionsTableLayoutItem (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraLayout
{
    /// <summary>The cell a layout item takes in a table-layout group.</summary>
    public class OptionsTableLayoutItem
    {
        public int ColumnIndex { get; set; }

        public int RowIndex { get; set; }

        public int ColumnSpan { get; set; } = 1;

        public int RowSpan { get; set; } = 1;
    }
}
