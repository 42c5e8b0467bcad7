// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a time editor.</summary>
    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
    }
}
