/*
 * Code-behind for the single bonus prize control; its constructor just loads the XAML layout.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize.Bonus.View
{
	/// <summary>
	/// Interaction logic for CashDropBonusView.xaml
	/// </summary>
	internal partial class CashDropBonusView : UserControl
	{
		public CashDropBonusView()
		{
			InitializeComponent();
        }
	}
}
