/*
 * Code-behind for a user-search control; it only loads its XAML layout and adds no logic.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks.AddContestParticipant.View
{
	/// <summary>
	/// Interaction logic for FindUserView.xaml
	/// </summary>
	public partial class FindUserView : UserControl
	{
        public FindUserView()
		{
			this.InitializeComponent ();
		}
	}
}
