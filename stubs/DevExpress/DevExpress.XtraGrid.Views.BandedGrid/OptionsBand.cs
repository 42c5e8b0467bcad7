// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.BandedGrid.OptionsBand (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>What a band shows and lets the user do.</summary>
    public class OptionsBand
    {
        public bool ShowCaption { get; set; } = true;

        public bool AllowMove { get; set; } = true;

        public bool AllowSize { get; set; } = true;
    }
}
