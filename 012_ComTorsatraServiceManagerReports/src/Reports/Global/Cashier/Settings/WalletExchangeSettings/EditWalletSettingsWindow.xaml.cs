/*
 * Code-behind for the wallet settings window; it passes the view model to BaseWindow and loads the
 * XAML layout.
 */
using System.Windows;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.WalletExchangeSettings
{
    internal partial class EditWalletSettingsWindow : BaseWindow
    {
        public EditWalletSettingsWindow(EditWalletSettingsViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
