/*
 * Code-behind for the prize pool user control; the constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize.PrizePool.View
{
    internal partial class CashDropPrizePoolView : UserControl
    {
        public CashDropPrizePoolView()
        {
            InitializeComponent();
        }
    }
}
