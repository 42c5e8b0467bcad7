// Stand-in for the DevExpress type DevExpress.XtraEditors.SplitContainerControl (not served here), written from the callers in this tree: called members only.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>Two panels side by side with a movable splitter; <see cref="SplitterPosition"/> is the first panel's size.</summary>
    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        public int SplitterPosition
        {
            get { return SplitterDistance; }
            set
            {
                if (value > 0) SplitterDistance = value;
            }
        }

        /// <summary>Whether the panels stand side by side (true) or one above the other.</summary>
        public bool Horizontal
        {
            get { return Orientation == System.Windows.Forms.Orientation.Vertical; }
            set { Orientation = value ? System.Windows.Forms.Orientation.Vertical : System.Windows.Forms.Orientation.Horizontal; }
        }

        public new DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }

        private SplitGroupPanel panel1;
        private SplitGroupPanel panel2;

        public new SplitGroupPanel Panel1 => panel1 ?? (panel1 = new SplitGroupPanel(base.Panel1));

        public new SplitGroupPanel Panel2 => panel2 ?? (panel2 = new SplitGroupPanel(base.Panel2));
    }
}
