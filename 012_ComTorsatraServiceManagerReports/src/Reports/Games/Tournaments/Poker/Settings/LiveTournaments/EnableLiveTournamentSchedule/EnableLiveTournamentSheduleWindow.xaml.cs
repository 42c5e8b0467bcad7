/*
 * Window for the live tournament schedule dialog; its view model goes to the BaseWindow
 * constructor before InitializeComponent loads the XAML.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments.View.Schedule;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments.EnableLiveTournamentSchedule
{
    public partial class EnableLiveTournamentSheduleWindow : BaseWindow
    {
        internal EnableLiveTournamentSheduleWindow(EnableLiveTournamentSheduleViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
