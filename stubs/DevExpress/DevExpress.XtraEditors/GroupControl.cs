// Stand-in for the DevExpress type DevExpress.XtraEditors.GroupControl (not served here), written from the callers in this tree: called members only.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>A panel with a caption drawn along its top.</summary>
    public class GroupControl : PanelControl
    {
        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!string.IsNullOrEmpty(Text))
                using (var brush = new SolidBrush(ForeColor))
                    e.Graphics.DrawString(Text, Appearance.GetFont(Font), brush, 2, 2);
        }
    }
}
