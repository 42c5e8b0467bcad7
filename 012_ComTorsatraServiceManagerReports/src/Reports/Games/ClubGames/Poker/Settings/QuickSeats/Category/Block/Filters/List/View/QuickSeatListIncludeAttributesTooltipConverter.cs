/*
 * Tooltip converter for the include-attributes picker of list blocks. It only sets the inherited
 * tooltip format string, whose {0} placeholder stands for the items shown.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.List.View
{
    internal class QuickSeatListIncludeAttributesTooltipConverter : AttributesTooltipConverter
    {
        public QuickSeatListIncludeAttributesTooltipConverter()
        {
            this.tooltip = "Only {0} that have all selected attributes will be shown";
        }
    }
}
