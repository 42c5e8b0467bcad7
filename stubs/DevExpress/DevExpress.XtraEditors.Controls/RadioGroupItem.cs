// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.RadioGroupItem (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>An option of a radio group: its value and description.</summary>
    public class RadioGroupItem
    {
        public RadioGroupItem()
        {
        }

        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; set; }

        public string Description { get; set; }

        public bool Enabled { get; set; } = true;
    }
}
