/*
 * Window for the cancel dialog; it hands the view model to BaseWindow before InitializeComponent
 * builds the XAML content.
 */
using System.Windows;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Cancel
{
    partial class CancelTournamentWindow : BaseWindow
    {
        public CancelTournamentWindow(CancelTournamentViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
