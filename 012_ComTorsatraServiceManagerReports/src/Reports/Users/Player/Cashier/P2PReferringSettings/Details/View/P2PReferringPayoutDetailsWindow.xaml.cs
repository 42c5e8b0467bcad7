/*
 * Code-behind for the payout details window: the constructor passes the view model to the
 * BaseWindow base, then loads the layout defined in XAML.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings.Details.View
{
    /// <summary>
    /// Interaction logic for P2PReferringPayoutDetailsWindow.xaml
    /// </summary>
    internal partial class P2PReferringPayoutDetailsWindow : BaseWindow
    {
        public P2PReferringPayoutDetailsWindow(P2PReferringPayoutDetailsViewModel viewModel)
            : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
