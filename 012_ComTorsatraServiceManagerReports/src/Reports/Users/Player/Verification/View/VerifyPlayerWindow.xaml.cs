/*
 * Code-behind for the player verification window: it hands the VerifyPlayerViewModel to the
 * BaseWindow constructor and then builds the XAML-defined controls through InitializeComponent.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents.View;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Verification.View
{
    /// <summary>
    /// Interaction logic for VerifyPlayerWindow.xaml
    /// </summary>
    internal partial class VerifyPlayerWindow : BaseWindow
    {
        public VerifyPlayerWindow(VerifyPlayerViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
