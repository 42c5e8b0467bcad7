using System.Drawing;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI
{
    /// <summary>
    /// A vertical settings control drawn with a line at its left edge, which splits it from the
    /// settings before it.
    /// </summary>
    public class VerticalSplitterSettingsControl : VerticalSettingsControl
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, 0, Height);
        }
    }
}
