// Stand-in for the DevExpress type DevExpress.XtraTreeList.CustomDrawNodeButtonEventArgs (not served here), written from the callers in this tree: called members only.
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>A node's expand button about to be drawn.</summary>
    public class CustomDrawNodeButtonEventArgs : CustomDrawEventArgs
    {
        public CustomDrawNodeButtonEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, TreeListNode node)
            : base(cache, bounds, appearance)
        {
            Node = node;
        }

        public TreeListNode Node { get; }

        public bool Expanded => Node?.Expanded == true;
    }
}
