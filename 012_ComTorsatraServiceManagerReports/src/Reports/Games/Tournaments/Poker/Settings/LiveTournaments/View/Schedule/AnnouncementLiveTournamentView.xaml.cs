/*
 * Code-behind for the live tournament announcement view under schedule settings; its constructor
 * only loads the layout declared in XAML.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments.View.Schedule
{
	/// <summary>
	///     Interaction logic for AnnouncementLiveTournamentView.xaml
	/// </summary>
	public partial class AnnouncementLiveTournamentView : UserControl
	{
		public AnnouncementLiveTournamentView()
		{
			InitializeComponent();
		}
	}
}
