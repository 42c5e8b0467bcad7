/*
 * Same detailed web history action for a game round, checked against the simulator Strategy
 * Explorer permission.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RoundsList
{
	internal class ViewDetailedStrategyCasinoGameRoundHistoryAction : ViewDetailedCasinoGameRoundHistoryAction
	{
		protected override string Permission => "View simulator strategy casino game round detailed history (Web) (Strategy Explorer)";
	}
}
