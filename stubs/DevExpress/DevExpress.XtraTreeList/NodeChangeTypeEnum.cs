// Stand-in for the DevExpress type DevExpress.XtraTreeList.NodeChangeTypeEnum (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraTreeList
{
    /// <summary>How a node changed.</summary>
    public enum NodeChangeTypeEnum
    {
        Add,
        Remove,
        Expanded,
        Collapsed,
        CheckedState,
        Tag,
        ImageIndex,
        StateImageIndex
    }
}
