/*
 * Code-behind for the per-face settings control, which only loads its XAML layout.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositPage.View
{
    public partial class FaceDepositPageSettingsView : UserControl
    {
        public FaceDepositPageSettingsView()
        {
            InitializeComponent();
        }
    }
}
