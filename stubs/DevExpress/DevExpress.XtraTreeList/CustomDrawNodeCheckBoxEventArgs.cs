// Stand-in for the DevExpress type DevExpress.XtraTreeList.CustomDrawNodeCheckBoxEventArgs (not served here), written from the callers in this tree: called members only.
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>A node's check box about to be drawn; ObjectArgs describes the box.</summary>
    public class CustomDrawNodeCheckBoxEventArgs : CustomDrawEventArgs
    {
        public CustomDrawNodeCheckBoxEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, TreeListNode node, ObjectInfoArgs objectArgs)
            : base(cache, bounds, appearance)
        {
            Node = node;
            ObjectArgs = objectArgs;
        }

        public TreeListNode Node { get; }

        public ObjectInfoArgs ObjectArgs { get; }
    }
}
