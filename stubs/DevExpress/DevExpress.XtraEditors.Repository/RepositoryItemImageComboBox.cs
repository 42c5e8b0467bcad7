// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox (not served here), written from the callers in this tree: called members only.
using System.Linq;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings of an image combo box: an item's description is shown for its value.</summary>
    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public RepositoryItemImageComboBox()
        {
            Items = new ImageComboBoxItemCollection(base.Items);
        }

        public new ImageComboBoxItemCollection Items { get; }

        public override string GetDisplayText(object value)
        {
            var item = Items.GetItem(value);
            return item != null ? item.Description : base.GetDisplayText(value);
        }
    }
}
