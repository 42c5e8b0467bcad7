// Stand-in for the DevExpress type DevExpress.XtraBars.PopupControlContainer (not served here), written from the callers in this tree: called members only.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>A panel shown as a drop-down (of a bar button or drop-down button); <see cref="BeforePopup"/> may cancel the showing.</summary>
    public class PopupControlContainer : Panel
    {
        private ToolStripDropDown dropDown;

        public PopupControlContainer()
        {
            Visible = false;
        }

        public new DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }

        public bool ShowSizeGrip { get; set; }

        public BarManager Manager { get; set; }

        public event CancelEventHandler BeforePopup;

        /// <summary>Shows the container below a screen point.</summary>
        public void ShowPopup(Point screenPoint)
        {
            var e = new CancelEventArgs();
            BeforePopup?.Invoke(this, e);
            if (e.Cancel) return;
            Visible = true;
            dropDown = new ToolStripDropDown { AutoClose = true };
            dropDown.Items.Add(new ToolStripControlHost(this) { AutoSize = false, Size = Size });
            dropDown.Show(screenPoint);
        }

        public void HidePopup()
        {
            dropDown?.Close();
        }
    }
}
