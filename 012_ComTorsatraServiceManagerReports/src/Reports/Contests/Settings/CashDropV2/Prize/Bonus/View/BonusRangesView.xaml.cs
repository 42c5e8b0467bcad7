/*
 * Code-behind for the bonus ranges control; the constructor only loads its XAML.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize.Bonus.View
{
	internal partial class BonusRangesView : UserControl
	{
		public BonusRangesView()
		{
			InitializeComponent();
        }
	}
}
