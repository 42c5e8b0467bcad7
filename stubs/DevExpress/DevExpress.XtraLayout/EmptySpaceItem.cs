// Stand-in for the DevExpress type DevExpress.XtraLayout.EmptySpaceItem (not served here), written from the callers in this tree: called members only.
using System.Drawing;


namespace DevExpress.XtraLayout
{
    /// <summary>Empty space in a layout.</summary>
    public class EmptySpaceItem : BaseLayoutItem
    {

        public Size MinSize { get; set; }

        public Size MaxSize { get; set; }

        public SizeConstraintsType SizeConstraintsType { get; set; }
    }
}
