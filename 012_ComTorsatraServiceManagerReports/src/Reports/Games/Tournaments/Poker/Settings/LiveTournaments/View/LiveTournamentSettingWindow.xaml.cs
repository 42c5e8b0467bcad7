/*
 * Window hosting the live tournament setting editor; it hands its view model to the
 * ScreenHeightWindow base, then loads its XAML markup.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments.View
{
    internal partial class LiveTournamentSettingWindow : ScreenHeightWindow
    {
        public LiveTournamentSettingWindow(LiveTournamentSettingViewModel viewModel)
            : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
