// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.BandedGrid.GridBand (not served here), written from the callers in this tree: called members only.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>A band: a caption over a group of columns.</summary>
    public class GridBand
    {
        public GridBand()
        {
            Columns = new GridBandColumnCollection(this);
        }

        public string Name { get; set; }

        public string Caption { get; set; }

        public int Width { get; set; }

        public int VisibleIndex { get; set; }

        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

        public OptionsBand OptionsBand { get; } = new OptionsBand();

        public GridBandColumnCollection Columns { get; }
    }
}
