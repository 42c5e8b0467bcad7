// Stand-in for the DevExpress type DevExpress.XtraEditors.SplitGroupPanel (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>One of the two panels of a <see cref="SplitContainerControl"/>: its controls, padding, text and minimum size.</summary>
    public class SplitGroupPanel
    {
        private readonly SplitterPanel panel;

        public SplitGroupPanel(SplitterPanel panel)
        {
            this.panel = panel;
        }

        public Control.ControlCollection Controls => panel.Controls;

        public Padding Padding
        {
            get { return panel.Padding; }
            set { panel.Padding = value; }
        }

        public string Text
        {
            get { return panel.Text; }
            set { panel.Text = value; }
        }

        /// <summary>The size the splitter keeps the panel at least; held only.</summary>
        public int MinSize { get; set; }
    }
}
