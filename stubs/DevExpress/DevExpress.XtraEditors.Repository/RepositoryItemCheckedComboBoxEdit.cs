// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a checked combo: its items and how the edit value follows the checks.</summary>
    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();

        public bool ShowButtons { get; set; } = true;

        public bool SynchronizeEditValueWithCheckedItems { get; set; } = true;

        public char SeparatorChar { get; set; } = ',';

        public int DropDownRows { get; set; } = 7;

        public DefaultBoolean AllowDropDownWhenReadOnly { get; set; }

        public System.Windows.Forms.Control PopupControl { get; set; }

        public bool SelectAllItemVisible { get; set; } = true;

        public ShowDropDown ShowDropDown { get; set; }

        public event System.Windows.Forms.KeyEventHandler KeyDown;
    }
}
