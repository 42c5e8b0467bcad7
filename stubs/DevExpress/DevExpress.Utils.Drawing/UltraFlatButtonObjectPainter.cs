// Stand-in for the DevExpress type DevExpress.Utils.Drawing.UltraFlatButtonObjectPainter (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;

namespace DevExpress.Utils.Drawing
{
    /// <summary>Draws a flat button.</summary>
    public class UltraFlatButtonObjectPainter : ObjectPainter
    {
        public override void DrawObject(ObjectInfoArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, e.Bounds, System.Drawing.SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
    }
}
