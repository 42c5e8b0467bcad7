// Stand-in for the DevExpress type DevExpress.Xpf.Bars.ToolBarControl (not served here), written from the callers in this tree: called members only.
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace DevExpress.Xpf.Bars
{
    /// <summary>A tool bar standing alone in a layout.</summary>
    [ContentProperty(nameof(Items))]
    public class ToolBarControl : Control
    {
        public bool AllowCustomizationMenu { get; set; }

        public bool ShowDragWidget { get; set; }

        public ObservableCollection<BarItem> Items { get; } = new ObservableCollection<BarItem>();

        public Orientation Orientation { get; set; } = Orientation.Horizontal;

        public bool AllowQuickCustomization { get; set; } = true;

        public static readonly DependencyProperty ItemLinksSourceProperty =
            DependencyProperty.Register(nameof(ItemLinksSource), typeof(IEnumerable), typeof(ToolBarControl));

        public static readonly DependencyProperty ItemTemplateSelectorProperty =
            DependencyProperty.Register(nameof(ItemTemplateSelector), typeof(DataTemplateSelector), typeof(ToolBarControl));

        /// <summary>The view models the bar shows, each as the bar item its template holds.</summary>
        public IEnumerable ItemLinksSource
        {
            get { return (IEnumerable)GetValue(ItemLinksSourceProperty); }
            set { SetValue(ItemLinksSourceProperty, value); }
        }

        public DataTemplateSelector ItemTemplateSelector
        {
            get { return (DataTemplateSelector)GetValue(ItemTemplateSelectorProperty); }
            set { SetValue(ItemTemplateSelectorProperty, value); }
        }
    }
}
