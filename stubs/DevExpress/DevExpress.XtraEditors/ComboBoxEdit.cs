// Stand-in for the DevExpress type DevExpress.XtraEditors.ComboBoxEdit (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A combo box: its drop-down lists the items, and choosing one makes it the edit value.</summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        private ListBox list;

        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemComboBox();
        }

        public event System.EventHandler SelectedIndexChanged;

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            SelectedIndexChanged?.Invoke(this, System.EventArgs.Empty);
            SelectedValueChanged?.Invoke(this, System.EventArgs.Empty);
        }

        public object SelectedItem
        {
            get { return Properties.Items.Contains(EditValue) ? EditValue : null; }
            set { EditValue = value; }
        }

        public int SelectedIndex
        {
            get { return Properties.Items.IndexOf(EditValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null; }
        }

        protected override object ParseText(string text)
        {
            foreach (var item in Properties.Items)
                if (item?.ToString() == text) return item;
            return text;
        }

        protected override Control CreatePopupControl()
        {
            // Each row is sized at a fixed 16 pixels plus 4, unlike DevExpress, which sizes
            // drop-down rows from the item appearance.
            list = new ListBox { IntegralHeight = false, Height = System.Math.Max(1, System.Math.Min(Properties.Items.Count, Properties.DropDownRows)) * 16 + 4 };
            foreach (var item in Properties.Items) list.Items.Add(item);
            list.SelectedIndex = SelectedIndex;
            list.Click += (s, e) => ClosePopup();
            return list;
        }

        protected override object GetPopupValue()
        {
            return list?.SelectedItem ?? EditValue;
        }

        public event System.EventHandler SelectedValueChanged;

        /// <summary>
        /// Handlers are only stored on Properties here: the plain ListBox popup built above draws
        /// its own items, unlike DevExpress, which raises DrawItem for each drop-down item.
        /// </summary>
        public event ListBoxDrawItemEventHandler DrawItem
        {
            add { Properties.DrawItem += value; }
            remove { Properties.DrawItem -= value; }
        }
    }
}
