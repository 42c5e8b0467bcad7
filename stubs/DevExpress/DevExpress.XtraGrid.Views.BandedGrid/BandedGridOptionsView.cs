// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.BandedGrid.BandedGridOptionsView (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>What parts a banded view shows.</summary>
    public class BandedGridOptionsView : GridOptionsView
    {
        public bool ShowBands { get; set; } = true;
    }
}
