// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemComboBox (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
    }
}
