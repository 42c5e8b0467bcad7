// Stand-in for the DevExpress type DevExpress.XtraEditors.ViewInfo.CheckObjectInfoArgs (not served here), written from the callers in this tree: called members only.
using System.Drawing;

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>Where a check box's glyph and caption lie.</summary>
    public class CheckObjectInfoArgs
    {
        public Rectangle GlyphRect { get; set; }

        public Rectangle CaptionRect { get; set; }
    }
}
