// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.BandedGrid.BandedGridView (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>A grid view whose columns are grouped under bands.</summary>
    public class BandedGridView : GridView
    {
        public GridBandCollection Bands { get; } = new GridBandCollection();

        public new BandedGridOptionsView OptionsView { get; } = new BandedGridOptionsView();

        public int HorzScrollStep { get; set; }

        protected internal override DevExpress.XtraGrid.Columns.GridColumn CreateColumn()
        {
            return new BandedGridColumn();
        }
    }
}
