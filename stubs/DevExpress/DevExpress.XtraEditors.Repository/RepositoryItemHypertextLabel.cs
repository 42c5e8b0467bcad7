// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemHypertextLabel (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings of a label cell that shows HTML-like markup.</summary>
    public class RepositoryItemHypertextLabel : RepositoryItem
    {
    }
}
