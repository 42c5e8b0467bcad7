// Stand-in for the DevExpress type DevExpress.XtraLayout.TextAlignMode (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraLayout
{
    /// <summary>How the texts of a layout's items line up.</summary>
    public enum TextAlignMode
    {
        AlignInLayoutControl,
        AlignInGroups,
        AlignInGroupsRecursive,
        CustomSize,
        AutoSize
    }
}
