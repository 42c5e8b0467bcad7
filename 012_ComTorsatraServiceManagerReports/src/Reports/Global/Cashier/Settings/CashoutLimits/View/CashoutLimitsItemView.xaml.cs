/*
 * Code-behind for a XAML user control; its constructor only loads the markup.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutLimits.View
{
    using System.Windows.Controls;

    public partial class CashoutLimitsItemView : UserControl
    {
        public CashoutLimitsItemView()
        {
            InitializeComponent();
        }
    }
}
