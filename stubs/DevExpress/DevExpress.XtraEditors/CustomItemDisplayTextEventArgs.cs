// Stand-in for the DevExpress type DevExpress.XtraEditors.CustomItemDisplayTextEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraEditors
{
    /// <summary>Lets the text a list item shows be set.</summary>
    public class CustomItemDisplayTextEventArgs : EventArgs
    {
        public CustomItemDisplayTextEventArgs(object item, string displayText)
        {
            Item = item;
            Value = item;
            DisplayText = displayText;
        }

        public object Item { get; }

        public object Value { get; }

        public string DisplayText { get; set; }
    }
}
