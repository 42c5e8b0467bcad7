// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemSparklineEdit (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a sparkline.</summary>
    public class RepositoryItemSparklineEdit : RepositoryItem
    {
    }
}
