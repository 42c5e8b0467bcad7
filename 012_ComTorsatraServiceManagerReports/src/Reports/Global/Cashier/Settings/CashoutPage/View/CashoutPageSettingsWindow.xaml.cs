/*
 * Window that hosts the cashout page settings. It hands the view model to the BaseWindow
 * constructor, then builds its content from XAML.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using System.Security.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutPage.View
{
    /// <summary>
    /// Interaction logic for CashoutPageSettingsWindow.xaml
    /// </summary>
    internal partial class CashoutPageSettingsWindow : BaseWindow
    {
        public CashoutPageSettingsWindow(CashoutPageSettingsViewModel viewModel) : 
            base(viewModel)
        {
            InitializeComponent();
        }
    }
}
