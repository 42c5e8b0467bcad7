// Stand-in for the DevExpress type DevExpress.XtraGrid.Columns.GridColumnImageOptions (not served here), written from the callers in this tree: called members only.
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>The image of a column header and where it stands.</summary>
    public class GridColumnImageOptions : ImageOptions
    {
        public StringAlignment Alignment { get; set; }
    }
}
