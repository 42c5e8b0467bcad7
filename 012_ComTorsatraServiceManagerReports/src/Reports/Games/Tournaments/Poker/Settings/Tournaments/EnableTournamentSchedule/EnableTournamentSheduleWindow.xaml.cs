/*
 * Code-behind for the enable-schedule window, which takes either enable view model and hands it to
 * BaseWindow before loading its XAML.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments.EnableTournamentSchedule
{
    /// <summary>
    /// Interaction logic for EnableTournamentSheduleWindow.xaml
    /// </summary>
    public partial class EnableTournamentSheduleWindow : BaseWindow
    {
        internal EnableTournamentSheduleWindow(BaseEnableTournamentSheduleViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
