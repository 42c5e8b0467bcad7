/*
 * Adds a server-tree action that starts creation of a new poker satellite series on the chosen
 * server, gated by its own permission string.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries
{
    class CreateSatelliteSeriesAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Create poker satellite series";
        }

        protected override string Permission => "Create poker satellite series";

        protected override void Execute(IServer server)
        {
            // No selected row is involved; the action logic is built from the server alone.
            new PokerTournamentSatelliteSeriesActionLogic(server).Create();
        }
    }
}
