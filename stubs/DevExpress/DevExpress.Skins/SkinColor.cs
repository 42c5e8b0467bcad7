// Stand-in for the DevExpress type DevExpress.Skins.SkinColor (not served here), written from the callers in this tree: called members only.
using System.Drawing;

namespace DevExpress.Skins
{
    /// <summary>The colours of a skin element.</summary>
    public class SkinColor
    {
        public Color BackColor { get; set; } = SystemColors.Control;

        public Color ForeColor { get; set; } = SystemColors.ControlText;
    }
}
