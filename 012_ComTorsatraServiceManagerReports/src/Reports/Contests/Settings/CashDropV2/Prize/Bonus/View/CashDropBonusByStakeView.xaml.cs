/*
 * Code-behind for the per-stake bonus prize control; construction only loads the XAML-defined
 * layout.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize.Bonus.View
{
	/// <summary>
	/// Interaction logic for CashDropBonusByStakeView.xaml
	/// </summary>
	internal partial class CashDropBonusByStakeView : UserControl
	{
		public CashDropBonusByStakeView()
		{
			InitializeComponent();
        }
	}
}
