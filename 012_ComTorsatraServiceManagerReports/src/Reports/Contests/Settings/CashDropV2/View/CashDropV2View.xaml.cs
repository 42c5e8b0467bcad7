/*
 * Code-behind for the cash drop v2 user control; the constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.View
{
    public partial class CashDropV2View : UserControl
    {
        public CashDropV2View()
        {
            InitializeComponent();
        }
    }
}
