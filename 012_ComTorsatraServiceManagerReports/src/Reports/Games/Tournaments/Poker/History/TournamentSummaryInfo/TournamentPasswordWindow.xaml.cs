/*
 * Window for changing a tournament password; the constructor hands the view model to BaseWindow
 * first and then builds the XAML layout through InitializeComponent.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentSummaryInfo
{
    internal partial class TournamentPasswordWindow : BaseWindow
    {
        public TournamentPasswordWindow(ChangeTournamentPasswordViewModel viewModel)
            : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
