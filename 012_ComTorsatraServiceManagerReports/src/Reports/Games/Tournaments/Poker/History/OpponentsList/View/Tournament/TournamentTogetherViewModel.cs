/*
 * Adds, for games played together with an opponent, the ITM count expected from the ITM percent
 * apart and an ROI comparison. For example, 20 percent apart over 15 games together gives 3, and a
 * missing game count gives 0.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList.View.Tournament
{
internal class TournamentTogetherViewModel :
    TournamentViewModel
{
    public TournamentTogetherViewModel(
        TournamentPlayerStatistics together,
        TournamentPlayerStatistics apart)
        : base(together)
    {
        ItmNumberExpected =
            apart.Itm * (decimal)together.GamesNumber.GetValueOrDefault()
          / 100;
        RoiViewModel = new RoiViewModel(together.Roi, apart.Roi);
    }


    public decimal ItmNumberExpected { get; }
    public RoiViewModel RoiViewModel { get; }
}}
