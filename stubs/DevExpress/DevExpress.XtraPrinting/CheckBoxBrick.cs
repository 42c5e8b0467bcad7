// Stand-in for the DevExpress type DevExpress.XtraPrinting.CheckBoxBrick (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
    /// <summary>A check box drawn on a printed page.</summary>
    public class CheckBoxBrick
    {
        public CheckState CheckState { get; set; }

        /// <summary>The size of the check box glyph.</summary>
        public System.Drawing.Size GlyphSize => CheckBoxRenderer.GetGlyphSize(null, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
    }
}
