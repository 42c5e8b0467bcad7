/*
 * Shows an element only when the bound block type is a table list, as
 * QuickSeatBlockTypes.IsTableList decides; any other block type collapses it.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.List.View
{
    internal class TableListQuickSeatBlockTypeToVisibilityConverter : QuickSeatBlockTypeToVisibilityConverter
    {
        protected override bool Check(QuickSeatBlockType quickSeatBlockType)
        {
            return QuickSeatBlockTypes.IsTableList(quickSeatBlockType);
        }
    }
}
