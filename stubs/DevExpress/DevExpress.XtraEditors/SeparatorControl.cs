// Stand-in for the DevExpress type DevExpress.XtraEditors.SeparatorControl (not served here), written from the callers in this tree: called members only.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>A line separating controls.</summary>
    public class SeparatorControl : Control, System.ComponentModel.ISupportInitialize
    {
        public SeparatorControl()
        {
            Size = new Size(100, 20);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var y = Height / 2;
            e.Graphics.DrawLine(SystemPens.ControlDark, Padding.Left, y, Width - Padding.Right, y);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
