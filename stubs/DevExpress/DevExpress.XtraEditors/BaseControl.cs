// Stand-in for the DevExpress type DevExpress.XtraEditors.BaseControl (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>Base of the editors and labels: a plain control with a tooltip.</summary>
    public class BaseControl : Control
    {
        public string ToolTip { get; set; }

        public SuperToolTip SuperTip { get; set; }

        public ToolTipController ToolTipController { get; set; }

        public object StyleController { get; set; }

        /// <summary>True while the control is hosted by a designer.</summary>
        public bool IsDesignMode => DesignMode;
    }
}
