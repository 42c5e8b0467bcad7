/*
 * Tooltip converter for the exclude-attributes picker of list blocks. It only sets the inherited
 * tooltip format string, whose {0} placeholder stands for the items shown.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.List.View
{
    internal class QuickSeatListExcludeAttributesTooltipConverter : AttributesTooltipConverter
    {
        public QuickSeatListExcludeAttributesTooltipConverter()
        {
            this.tooltip = "Only {0} that don't have any of selected attributes will be shown";
        }
    }
}
