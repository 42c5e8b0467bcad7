// Stand-in for the DevExpress type DevExpress.Data.Filtering.Helpers.GroupType (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Data.Filtering.Helpers
{
    /// <summary>How a group node joins its children.</summary>
    public enum GroupType
    {
        And,
        Or,
        NotAnd,
        NotOr
    }
}
