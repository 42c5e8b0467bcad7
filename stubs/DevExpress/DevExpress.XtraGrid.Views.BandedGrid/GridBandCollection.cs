// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.BandedGrid.GridBandCollection (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>The bands of a banded view.</summary>
    public class GridBandCollection : Collection<GridBand>
    {
        public void AddRange(GridBand[] bands)
        {
            foreach (var band in bands) Add(band);
        }
    }
}
