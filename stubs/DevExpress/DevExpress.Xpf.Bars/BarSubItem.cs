// Stand-in for the DevExpress type DevExpress.Xpf.Bars.BarSubItem (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;
using System.Windows.Markup;
using System.Windows;

namespace DevExpress.Xpf.Bars
{
    /// <summary>A menu item opening its own items.</summary>
    [ContentProperty(nameof(Items))]
    public class BarSubItem : BarItem
    {
        public ObservableCollection<BarItem> Items { get; } = new ObservableCollection<BarItem>();

        public static readonly DependencyProperty ItemLinksSourceProperty =
            DependencyProperty.Register(nameof(ItemLinksSource), typeof(System.Collections.IEnumerable), typeof(BarSubItem));

        /// <summary>The items shown as the sub-menu's links.</summary>
        public System.Collections.IEnumerable ItemLinksSource
        {
            get { return (System.Collections.IEnumerable)GetValue(ItemLinksSourceProperty); }
            set { SetValue(ItemLinksSourceProperty, value); }
        }

        public static readonly DependencyProperty ItemTemplateProperty =
            DependencyProperty.Register(nameof(ItemTemplate), typeof(DataTemplate), typeof(BarSubItem));

        public static readonly DependencyProperty ItemTemplateSelectorProperty =
            DependencyProperty.Register(nameof(ItemTemplateSelector), typeof(System.Windows.Controls.DataTemplateSelector), typeof(BarSubItem));

        /// <summary>The template whose bar item shows each item of <see cref="ItemLinksSource"/>.</summary>
        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        public System.Windows.Controls.DataTemplateSelector ItemTemplateSelector
        {
            get { return (System.Windows.Controls.DataTemplateSelector)GetValue(ItemTemplateSelectorProperty); }
            set { SetValue(ItemTemplateSelectorProperty, value); }
        }
    }
}
