// Stand-in for the DevExpress type DevExpress.XtraTreeList.CustomDrawNodeIndentEventArgs (not served here), written from the callers in this tree: called members only.
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>A node's indent about to be drawn.</summary>
    public class CustomDrawNodeIndentEventArgs : CustomDrawEventArgs
    {
        public CustomDrawNodeIndentEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, TreeListNode node)
            : base(cache, bounds, appearance)
        {
            Node = node;
        }

        public TreeListNode Node { get; }
    }
}
