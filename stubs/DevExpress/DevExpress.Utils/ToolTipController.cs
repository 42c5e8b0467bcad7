// Stand-in for the DevExpress type DevExpress.Utils.ToolTipController (not served here), written from the callers in this tree: called members only.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>Shows tooltips: a control asks GetActiveObjectInfo what to show under the mouse.</summary>
    public class ToolTipController : Component
    {
        private readonly ToolTip toolTip = new ToolTip();

        public ToolTipController()
        {
        }

        public ToolTipController(IContainer container)
        {
            container?.Add(this);
        }

        /// <summary>The controller the editors use when none is set.</summary>
        public static ToolTipController DefaultController { get; } = new ToolTipController();

        public int AutoPopDelay
        {
            get { return toolTip.AutoPopDelay; }
            set { toolTip.AutoPopDelay = Math.Min(value, short.MaxValue); }
        }

        public int InitialDelay
        {
            get { return toolTip.InitialDelay; }
            set { toolTip.InitialDelay = value; }
        }

        public bool KeepWhileHovered { get; set; }

        public bool AllowHtmlText { get; set; }

        public object ActiveObject { get; private set; }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        public event ToolTipControllerShowEventHandler BeforeShow;

        public void ShowHint(string text, Control control, ToolTipLocation location)
        {
            if (control != null) toolTip.Show(text ?? string.Empty, control, 0, control.Height);
        }

        public void HideHint()
        {
            toolTip.RemoveAll();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
