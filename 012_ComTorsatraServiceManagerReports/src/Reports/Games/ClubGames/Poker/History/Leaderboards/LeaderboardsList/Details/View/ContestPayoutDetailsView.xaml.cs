/*
 * Code-behind for the contest details view; it only loads the view's XAML markup.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Details.View
{
    public partial class ContestPayoutDetailsView
    {
        #region Constructors and Destructors

        public ContestPayoutDetailsView()
        {
            this.InitializeComponent();
        }

        #endregion
    }
}
