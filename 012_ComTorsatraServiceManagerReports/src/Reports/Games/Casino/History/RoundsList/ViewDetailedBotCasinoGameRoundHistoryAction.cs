/*
 * Same detailed web history action for a game round, checked against the Bot Explorer permission.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RoundsList
{
	internal class ViewDetailedBotCasinoGameRoundHistoryAction : ViewDetailedCasinoGameRoundHistoryAction
	{
		protected override string Permission => "View casino game round detailed history (Web) (Bot Explorer)";
	}
}
