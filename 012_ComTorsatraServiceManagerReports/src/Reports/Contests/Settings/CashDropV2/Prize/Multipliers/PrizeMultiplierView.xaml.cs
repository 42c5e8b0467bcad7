/*
 * Code-behind for a WPF user control; the constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize.Multipliers 
{
    public partial class PrizeMultiplierView : UserControl
    {
		public PrizeMultiplierView() {
			InitializeComponent();
        }
	}
}
