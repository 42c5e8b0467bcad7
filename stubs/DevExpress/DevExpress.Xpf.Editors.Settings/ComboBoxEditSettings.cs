// Stand-in for the DevExpress type DevExpress.Xpf.Editors.Settings.ComboBoxEditSettings (not served here), written from the callers in this tree: called members only.
using System.Windows;

namespace DevExpress.Xpf.Editors.Settings
{
    /// <summary>Settings of a combo box editor.</summary>
    public class ComboBoxEditSettings : BaseEditSettings
    {
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register(nameof(ItemsSource), typeof(object), typeof(ComboBoxEditSettings));

        public bool IsTextEditable { get; set; }

        public object ItemsSource
        {
            get { return GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public ListItemCollection Items { get; } = new ListItemCollection();
    }
}
