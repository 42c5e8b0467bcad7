// Stand-in for the DevExpress type DevExpress.Data.CollectionChangeAction (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Data
{
    /// <summary>How a selection changed.</summary>
    public enum CollectionChangeAction
    {
        Add,
        Remove,
        Refresh
    }
}
