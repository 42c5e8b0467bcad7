// Stand-in for the DevExpress type DevExpress.Xpf.Editors.CustomDisplayTextEventArgs (not served here), written from the callers in this tree: called members only.
using System.Windows;

namespace DevExpress.Xpf.Editors
{
    /// <summary>Lets the text a WPF editor shows be set.</summary>
    public class CustomDisplayTextEventArgs : RoutedEventArgs
    {
        public CustomDisplayTextEventArgs(object value, object editValue, string displayText)
        {
            Value = value;
            EditValue = editValue;
            DisplayText = displayText;
        }

        public object Value { get; }

        public object EditValue { get; }

        public string DisplayText { get; set; }
    }
}
