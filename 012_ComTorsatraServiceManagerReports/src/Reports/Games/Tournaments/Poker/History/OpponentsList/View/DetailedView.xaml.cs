/*
 * Code-behind for the detailed opponent panel; it only loads the XAML markup.
 */
using System.Windows.Controls;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList.View
{
	public partial class DetailedView : UserControl
	{
		public DetailedView()
		{
			InitializeComponent();
		}
	}
}
