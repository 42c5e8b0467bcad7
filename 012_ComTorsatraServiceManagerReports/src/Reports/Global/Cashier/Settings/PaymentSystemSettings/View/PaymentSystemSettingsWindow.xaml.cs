/*
 * Code-behind for the settings window: hands the view model to BaseWindow and loads the XAML
 * layout through InitializeComponent.
 */
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings.View
{
    internal partial class PaymentSystemSettingsWindow : BaseWindow
    {
        public PaymentSystemSettingsWindow(PaymentSystemSettingsViewModel viewModel) : base(viewModel) =>
            InitializeComponent();
    }
}
