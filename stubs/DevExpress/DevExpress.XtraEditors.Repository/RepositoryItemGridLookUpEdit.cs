// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings of a grid look-up editor: the grid view of its list.</summary>
    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase
    {
        public GridView PopupView { get; set; } = new GridView();

        public GridView View
        {
            get { return PopupView; }
            set { PopupView = value; }
        }
    }
}
