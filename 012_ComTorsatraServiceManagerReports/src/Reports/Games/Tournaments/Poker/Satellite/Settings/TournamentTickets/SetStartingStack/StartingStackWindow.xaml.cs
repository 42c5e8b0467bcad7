/*
 * Hosts the starting stack dialog; the base window receives the view model before
 * InitializeComponent loads the XAML.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets.SetStartingStack
{
    /// <summary>
    /// Interaction logic for StartingStackWindow.xaml
    /// </summary>
    public partial class StartingStackWindow : BaseWindow
    {
        internal StartingStackWindow(StartingStackViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
