// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.ImageComboBoxItemCollection (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;
using System.Linq;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>The items of an image combo box; they are also the combo box's list items.</summary>
    public class ImageComboBoxItemCollection : Collection<ImageComboBoxItem>
    {
        private readonly ComboBoxItemCollection listItems;

        public ImageComboBoxItemCollection(ComboBoxItemCollection listItems)
        {
            this.listItems = listItems;
        }

        /// <summary>The item holding <paramref name="value"/>.</summary>
        public ImageComboBoxItem GetItem(object value)
        {
            return this.FirstOrDefault(item => Equals(item.Value, value));
        }

        public void AddRange(ImageComboBoxItem[] items)
        {
            foreach (var item in items) Add(item);
        }

        protected override void InsertItem(int index, ImageComboBoxItem item)
        {
            base.InsertItem(index, item);
            listItems.Insert(index, item);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            listItems.RemoveAt(index);
        }

        protected override void SetItem(int index, ImageComboBoxItem item)
        {
            base.SetItem(index, item);
            listItems[index] = item;
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            listItems.Clear();
        }
    }
}
