/*
 * Window that shows a TicketExpirationDateViewModel, passing it to BaseWindow before loading its
 * XAML.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets.SetExpirationDate {
    internal partial class ExpirationDateWindow : BaseWindow {

        public ExpirationDateWindow(TicketExpirationDateViewModel viewModel) : base(viewModel) {
            InitializeComponent();
        }
    }
}
