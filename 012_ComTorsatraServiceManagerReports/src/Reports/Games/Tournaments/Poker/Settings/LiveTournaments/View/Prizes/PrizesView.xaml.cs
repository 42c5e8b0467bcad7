/*
 * Code-behind for the live tournament prizes view; its constructor only loads the XAML layout.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments.View.Prizes
{
	/// <summary>
	///     Interaction logic for PrizesView.xaml
	/// </summary>
	public partial class PrizesView : UserControl
	{
		public PrizesView()
		{
			InitializeComponent();
		}
	}
}
