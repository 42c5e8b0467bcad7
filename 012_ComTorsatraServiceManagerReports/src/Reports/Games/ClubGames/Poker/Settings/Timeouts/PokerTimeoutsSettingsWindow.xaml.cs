/*
 * Code-behind for the poker timeouts settings window: the constructor hands the view model to the
 * BaseWindow base and then builds the XAML-defined content.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts;
using DevExpress.Mvvm;
using System.Windows;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts
{
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts;

    /// <summary>
    /// Interaction logic for PokerTimeoutsSettingsWindow.xaml
    /// </summary>
    internal partial class PokerTimeoutsSettingsWindow : BaseWindow
    {
        public PokerTimeoutsSettingsWindow(PokerTimeoutsSettingsViewModel viewModel) : base(viewModel)
        {
            // This runs after the base constructor has already received the view model, because C#
            // always runs the base constructor before this body.
            InitializeComponent();
        }
    }
}
