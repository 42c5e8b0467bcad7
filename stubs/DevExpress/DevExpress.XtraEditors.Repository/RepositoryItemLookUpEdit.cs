// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings of a look-up editor: its columns, header and footer.</summary>
    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();

        public bool ShowHeader { get; set; } = true;

        public bool ShowFooter { get; set; } = true;
    }
}
