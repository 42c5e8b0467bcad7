/*
 * A menu item view model that stands for one quick seat UI type; the type is set at construction
 * and cannot change afterwards.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.View
{
    internal class QuickSeatBlockMenuItemViewModel : BaseViewModel
    {
        public QuickSeatBlockMenuItemViewModel(QuickSeatUiType quickSeatUiType) => QuickSeatUiType = quickSeatUiType;

        public QuickSeatUiType QuickSeatUiType { get; }
    }
}
