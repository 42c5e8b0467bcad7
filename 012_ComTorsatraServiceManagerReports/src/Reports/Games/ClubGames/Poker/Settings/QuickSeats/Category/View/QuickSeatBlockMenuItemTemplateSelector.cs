/*
 * Picks the menu template by item type: block type items get the block type template, UI type
 * items get the UI type template, and anything else falls back to the base selector.
 */
using System.Windows;
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.View
{
    internal class QuickSeatBlockMenuItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate QuickSeatUiTypeTemplate { get; set; }
        public DataTemplate QuickSeatBlockTypeTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
            => item switch
            {
                QuickSeatBlockTypeMenuItemViewModel => QuickSeatBlockTypeTemplate,
                QuickSeatBlockMenuItemViewModel => QuickSeatUiTypeTemplate,
                _ => base.SelectTemplate(item, container)
            };
    }
}
