// Stand-in for the DevExpress type DevExpress.XtraEditors.TableLayout.TableSpan (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraEditors.TableLayout
{
    /// <summary>Table cells joined into one.</summary>
    public class TableSpan
    {
        public int RowIndex { get; set; }

        public int ColumnIndex { get; set; }

        public int RowSpan { get; set; } = 1;

        public int ColumnSpan { get; set; } = 1;
    }
}
