// Stand-in for the DevExpress type DevExpress.Utils.Layout.StackPanel (not served here), written from the callers in this tree: called members only.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.Utils.Layout
{
    /// <summary>A panel stacking its controls left to right.</summary>
    public class StackPanel : FlowLayoutPanel, ISupportInitialize
    {
        public StackPanel()
        {
            WrapContents = false;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
