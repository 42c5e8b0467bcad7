// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.ImageComboBoxItem (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraEditors.Controls
{
    /// <summary>An item of an image combo box: the text shown and the value held.</summary>
    public class ImageComboBoxItem
    {
        public ImageComboBoxItem()
        {
        }

        public ImageComboBoxItem(string description, object value)
        {
            Description = description;
            Value = value;
        }

        public ImageComboBoxItem(string description, object value, int imageIndex)
            : this(description, value)
        {
            ImageIndex = imageIndex;
        }

        public string Description { get; set; }

        public object Value { get; set; }

        public int ImageIndex { get; set; } = -1;

        public override string ToString()
        {
            return Description;
        }
    }
}
