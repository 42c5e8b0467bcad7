/*
 * Code-behind for the charge amount editor control; it only initializes its XAML-defined layout.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositPage.View
{
    public partial class ChargeAmountView : UserControl
    {
        public ChargeAmountView()
        {
            InitializeComponent();
        }
    }
}
