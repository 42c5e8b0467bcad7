// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.GridMenuType (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>The part of a grid view a context menu is for.</summary>
    public enum GridMenuType
    {
        User,
        Summary,
        Column,
        Group,
        Row
    }
}
