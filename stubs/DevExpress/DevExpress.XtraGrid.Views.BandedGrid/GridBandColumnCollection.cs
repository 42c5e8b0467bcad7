// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.BandedGrid.GridBandColumnCollection (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>The columns of a band.</summary>
    public class GridBandColumnCollection : Collection<BandedGridColumn>
    {
        private readonly GridBand band;

        public GridBandColumnCollection(GridBand band)
        {
            this.band = band;
        }

        protected override void InsertItem(int index, BandedGridColumn item)
        {
            item.OwnerBand = band;
            base.InsertItem(index, item);
        }
    }
}
