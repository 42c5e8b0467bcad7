/*
 * Window code-behind that passes the add-participant view model to the BaseWindow constructor and
 * then loads the XAML layout; it holds no logic of its own.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks.AddContestParticipant.View
{
	/// <summary>
	/// Interaction logic for AddContestParticipantWindow.xaml
	/// </summary>
	internal partial class AddContestParticipantWindow : BaseWindow
	{
		public AddContestParticipantWindow(AddContestParticipantViewModel viewModel) : base (viewModel)
		{
			this.InitializeComponent ();
		}
	}
}
