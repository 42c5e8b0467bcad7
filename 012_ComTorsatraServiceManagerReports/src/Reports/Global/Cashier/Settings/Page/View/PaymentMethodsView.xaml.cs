/*
 * Loads the XAML layout for the payment methods user control through InitializeComponent, and adds
 * no logic of its own.
 */
using System.Windows;
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.Page.View
{
    public partial class PaymentMethodsView : UserControl
    {
        public PaymentMethodsView()
        {
            InitializeComponent();
        }
    }
}
