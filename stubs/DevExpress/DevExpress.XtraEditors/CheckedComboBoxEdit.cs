// Stand-in for the DevExpress type DevExpress.XtraEditors.CheckedComboBoxEdit (not served here), written from the callers in this tree: called members only.
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A combo whose drop-down is a checked list of its items; with synchronization on, the edit
    /// value is the checked values joined by the separator.</summary>
    public class CheckedComboBoxEdit : PopupBaseEdit
    {
        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemCheckedComboBoxEdit();
        }

        protected override Control CreatePopupControl()
        {
            var list = new CheckedListBoxControl { Height = System.Math.Min(Properties.Items.Count, Properties.DropDownRows) * 18 + 4 };
            foreach (var item in Properties.Items) list.Items.Add(item);
            return list;
        }

        protected override object GetPopupValue()
        {
            if (!Properties.SynchronizeEditValueWithCheckedItems) return EditValue;
            var values = Properties.Items.Where(item => item.CheckState == CheckState.Checked).Select(item => item.Value);
            return string.Join(Properties.SeparatorChar + " ", values);
        }
    }
}
