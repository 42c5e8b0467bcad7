// Stand-in for the DevExpress type DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Data.Filtering.Helpers
{
    /// <summary>The family of clauses a filter column offers.</summary>
    public enum FilterColumnClauseClass
    {
        Generic,
        String,
        DateTime,
        Lookup,
        Blob
    }
}
