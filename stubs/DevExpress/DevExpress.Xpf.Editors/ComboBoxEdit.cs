// Stand-in for the DevExpress type DevExpress.Xpf.Editors.ComboBoxEdit (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Editors
{
    /// <summary>A combo box editor.</summary>
    public class ComboBoxEdit : LookUpEditBase
    {

        public static readonly System.Windows.DependencyProperty StyleSettingsProperty =
            System.Windows.DependencyProperty.Register(nameof(StyleSettings), typeof(ComboBoxStyleSettings), typeof(ComboBoxEdit));

        public static readonly System.Windows.DependencyProperty ShowCustomItemsProperty =
            System.Windows.DependencyProperty.Register(nameof(ShowCustomItems), typeof(bool?), typeof(ComboBoxEdit));

        public ComboBoxStyleSettings StyleSettings
        {
            get { return (ComboBoxStyleSettings)GetValue(StyleSettingsProperty); }
            set { SetValue(StyleSettingsProperty, value); }
        }

        public bool? ShowCustomItems
        {
            get { return (bool?)GetValue(ShowCustomItemsProperty); }
            set { SetValue(ShowCustomItemsProperty, value); }
        }

        public int SelectedIndex { get; set; } = -1;

        public event System.Windows.RoutedEventHandler SelectedIndexChanged;
    }
}
