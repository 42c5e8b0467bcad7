/*
 * Window bound to a MarkAsVerifiedViewModel, which is handed to the base window before the XAML
 * content loads.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Verification.View
{
    public partial class MarkAsVerifiedWindow : BaseWindow
    {
        public MarkAsVerifiedWindow(MarkAsVerifiedViewModel viewModel)
            : base(viewModel)
        {
            this.InitializeComponent();
        }
    }
}
