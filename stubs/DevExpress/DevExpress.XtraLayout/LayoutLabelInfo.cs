// Stand-in for the DevExpress type DevExpress.XtraLayout.LayoutLabelInfo (not served here), written from the callers in this tree: called members only.
using System.Drawing;

namespace DevExpress.XtraLayout
{
    /// <summary>Where an item's caption and its image lie.</summary>
    public class LayoutLabelInfo
    {
        public Rectangle TextBounds { get; internal set; }

        public Rectangle ImageBounds { get; internal set; }
    }
}
