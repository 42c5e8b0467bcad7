// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Layout.ViewInfo.LayoutViewCardCaptionInfo (not served here), written from the callers in this tree: called members only.
using System.Drawing;

namespace DevExpress.XtraGrid.Views.Layout.ViewInfo
{
    /// <summary>Where a card's caption text lies.</summary>
    public class LayoutViewCardCaptionInfo
    {
        public Rectangle TextBounds { get; set; }
    }
}
