// Stand-in for the DevExpress type DevExpress.Xpf.Bars.Bar (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Markup;

namespace DevExpress.Xpf.Bars
{
    /// <summary>A bar of items.</summary>
    [ContentProperty(nameof(Items))]
    public class Bar : FrameworkContentElement
    {
        public static readonly DependencyProperty VisibleProperty =
            DependencyProperty.Register(nameof(Visible), typeof(bool), typeof(Bar), new PropertyMetadata(true));

        public string Caption { get; set; }

        public bool UseWholeRow { get; set; }

        public bool AllowCustomizationMenu { get; set; }

        public bool AllowQuickCustomization { get; set; }

        public bool Visible
        {
            get { return (bool)GetValue(VisibleProperty); }
            set { SetValue(VisibleProperty, value); }
        }

        public BarDockInfo DockInfo { get; set; }

        public ObservableCollection<IBarItem> Items { get; } = new ObservableCollection<IBarItem>();
    }
}
