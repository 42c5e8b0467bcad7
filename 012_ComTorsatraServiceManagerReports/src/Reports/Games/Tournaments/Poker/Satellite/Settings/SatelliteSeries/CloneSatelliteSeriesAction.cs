/*
 * Adds a single-selection action that clones the selected satellite series.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries
{
    class CloneSatelliteSeriesAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Clone series";
        }

        protected override string Permission => "Clone poker satellite series";

        protected override void Execute(BLBase selectedObject)
        {
            // The cast assumes the selected row is a BLPokerTournamentSeriesInfo; any other type
            // throws InvalidCastException. The row's server and Guid are handed to the shared
            // action logic.
            var info = (BLPokerTournamentSeriesInfo) selectedObject;

            new PokerTournamentSatelliteSeriesActionLogic(info.Server).Clone(info.Guid);
        }
    }
}
