/*
 * Code-behind for the transfer window: hands the view model to BaseWindow, then loads the XAML
 * components.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Transfers.View
{
    internal partial class ClanTransferWindow : BaseWindow
    {
        public ClanTransferWindow(ClanTransferViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
