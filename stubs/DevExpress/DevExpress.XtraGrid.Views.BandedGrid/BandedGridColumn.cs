// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>A column of a banded view: it belongs to a band.</summary>
    public class BandedGridColumn : GridColumn
    {
        public GridBand OwnerBand { get; internal set; }
    }
}
