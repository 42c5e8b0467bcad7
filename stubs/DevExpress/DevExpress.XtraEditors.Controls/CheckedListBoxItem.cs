// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.CheckedListBoxItem (not served here), written from the callers in this tree: called members only.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>An item of a checked list: a value, its description and its check state.</summary>
    public class CheckedListBoxItem
    {
        private CheckState checkState;

        public CheckedListBoxItem()
        {
        }

        public CheckedListBoxItem(object value) : this(value, null, CheckState.Unchecked)
        {
        }

        public CheckedListBoxItem(object value, bool isChecked) : this(value, null, isChecked ? CheckState.Checked : CheckState.Unchecked)
        {
        }

        public CheckedListBoxItem(object value, CheckState checkState) : this(value, null, checkState)
        {
        }

        public CheckedListBoxItem(object value, string description, CheckState checkState = CheckState.Unchecked)
        {
            Value = value;
            Description = description;
            this.checkState = checkState;
        }

        public object Value { get; set; }

        public string Description { get; set; }

        public bool Enabled { get; set; } = true;

        public CheckState CheckState
        {
            get { return checkState; }
            set
            {
                if (checkState == value) return;
                checkState = value;
                CheckStateChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal event EventHandler CheckStateChanged;

        public override string ToString()
        {
            return Description ?? Convert.ToString(Value);
        }
    }
}
