// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemComboBox (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a combo box: its items.</summary>
    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();

        public int DropDownRows { get; set; } = 7;

        public bool AutoComplete { get; set; } = true;

        public bool CycleOnDblClick { get; set; } = true;
    }
}
