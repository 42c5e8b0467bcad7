/*
 * Opens the selected satellite series for editing through the shared series action logic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries
{
    class EditSatelliteSeriesAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "Open satellite series";
		}

        protected override string Permission => "Open poker satellite series";

        protected override void Execute(BLBase selectedObject)
		{
            // The hard cast means this action works only on series-info rows. The row's Guid names
            // the series to edit on the row's server.
            var info = (BLPokerTournamentSeriesInfo)selectedObject;

            new PokerTournamentSatelliteSeriesActionLogic(info.Server).Edit(info.Guid);
        }
	}
}
