// Stand-in for the DevExpress type DevExpress.Utils.AppearanceDefault (not served here), written from the callers in this tree: called members only.
using System.Drawing;

namespace DevExpress.Utils
{
    /// <summary>A plain set of colours for an appearance.</summary>
    public class AppearanceDefault
    {
        public Color ForeColor { get; set; }

        public Color BackColor { get; set; }
    }
}
