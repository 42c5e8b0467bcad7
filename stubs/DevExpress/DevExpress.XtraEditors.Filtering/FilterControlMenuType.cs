// Stand-in for the DevExpress type DevExpress.XtraEditors.Filtering.FilterControlMenuType (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraEditors.Filtering
{
    /// <summary>The part of the filter control a menu is for.</summary>
    public enum FilterControlMenuType
    {
        Group,
        Clause,
        Column,
        NodeAction
    }
}
