/*
 * Code-behind for the cashout page settings user control. Its constructor only calls
 * InitializeComponent, which builds the control from its XAML markup.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutPage.View
{
    /// <summary>
    ///     Interaction logic for CashoutPageSettingsView.xaml
    /// </summary>
    public partial class CashoutPageSettingsView : UserControl
    {
        public CashoutPageSettingsView()
        {
            this.InitializeComponent();
        }
    }
}
