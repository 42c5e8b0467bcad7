/*
 * Picks the XAML template for a tool item view model by its runtime type and falls back to the
 * base selector for any other object.
 */
using System.Windows;
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TreeNavigator;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TooItems
{
    public class ToolItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate ItemTemplate { get; set; }
        public DataTemplate SubItemTemplate { get; set; }
        public DataTemplate SeparatorItemTemplate { get; set; }
        public DataTemplate OptionCheckItemTemplate { get; set; }
        public DataTemplate CheckItemTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is SeparatorToolItemViewModel)
            {
                return SeparatorItemTemplate;
            }
            if (item is PopUpToolItemViewModel)
            {
                return SubItemTemplate;
            }
            // Order matters: OptionCheckToolItemViewModel derives from CheckToolItemViewModel,
            // which derives from ActionToolItemViewModel. The most derived type must be tested
            // first, or an option check item would get CheckItemTemplate or ItemTemplate.
            if (item is OptionCheckToolItemViewModel)
            {
                return OptionCheckItemTemplate;
            }
            if (item is CheckToolItemViewModel)
            {
                return CheckItemTemplate;
            }
            if (item is ActionToolItemViewModel)
            {
                return ItemTemplate;
            }
            return base.SelectTemplate(item, container);
        }
    }
}
