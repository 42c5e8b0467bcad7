/*
 * Window hosting the category view model, passed to the base window as a BaseViewModel, with its
 * layout loaded from XAML.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.View
{
    internal partial class QuickSeatsCategoryWindow : BaseWindow
    {
        public QuickSeatsCategoryWindow(QuickSeatsCategoryViewModel categoryViewModel): base((BaseViewModel)categoryViewModel)
        {
            InitializeComponent();
        }
    }
}
