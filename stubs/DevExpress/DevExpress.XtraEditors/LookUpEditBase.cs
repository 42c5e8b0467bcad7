// Stand-in for the DevExpress type DevExpress.XtraEditors.LookUpEditBase (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>The base of the editors that pick a value from a list.</summary>
    public class LookUpEditBase : PopupBaseEdit
    {
        public new RepositoryItemLookUpEditBase Properties => (RepositoryItemLookUpEditBase)base.Properties;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemLookUpEditBase();
        }
    }
}
