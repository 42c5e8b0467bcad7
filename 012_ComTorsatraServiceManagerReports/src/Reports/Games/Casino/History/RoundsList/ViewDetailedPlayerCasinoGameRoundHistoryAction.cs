/*
 * Same detailed web history action for a game round, checked against the Player Explorer
 * permission.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RoundsList
{
	internal class ViewDetailedPlayerCasinoGameRoundHistoryAction : ViewDetailedCasinoGameRoundHistoryAction
	{
		protected override string Permission => "View casino game round detailed history (Web) (Player Explorer)";
	}
}
