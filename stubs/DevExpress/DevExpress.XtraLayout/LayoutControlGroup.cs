// Stand-in for the DevExpress type DevExpress.XtraLayout.LayoutControlGroup (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraLayout
{
    /// <summary>A group of a layout control; the root group is the control's <see cref="LayoutControl.Root"/>.</summary>
    public class LayoutControlGroup : LayoutGroup
    {
        /// <summary>The control this group is the root of.</summary>
        internal LayoutControl RootOwner { get; set; }
    }
}
