/*
 * Carries the block type chosen from the insert menu, together with the UI type it is grouped
 * under, so the insert command can receive a specific block type.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.View
{
    internal class QuickSeatBlockTypeMenuItemViewModel: QuickSeatBlockMenuItemViewModel
    {
        public QuickSeatBlockTypeMenuItemViewModel(QuickSeatUiType quickSeatUiType, QuickSeatBlockType quickSeatBlockType): base(quickSeatUiType)
        {
            QuickSeatBlockType = quickSeatBlockType;
        }

        public QuickSeatBlockType QuickSeatBlockType { get; }
    }
}
