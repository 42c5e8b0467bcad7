/*
 * Opens the satellite series that a selected tournament row belongs to. It accepts tournament
 * setting reports, live poker tournaments and tournament histories. GetSeriesId reads the series
 * id from whichever kind was selected. CheckActionState disables the action when that id is null,
 * and Execute passes the id to the series edit logic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries
{
    class OpenPokerSatelliteSeriesAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Open satellite series";
        }

        protected override string Permission => "Open poker satellite series";

        protected override ActionState CheckActionState(BLBase selectedObject)
        {
            return GetSeriesId(selectedObject) == null
                ? ActionState.Disabled
                : ActionState.Enabled;
        }

        private static BLBaseGUID GetSeriesId(BLBase selectedObject)
        {
            // Cases are tried in order, so a row that matches more than one type takes the first
            // match. Any other type throws TorsatraException, from CheckActionState as well as
            // Execute, rather than returning null.
            switch (selectedObject)
            {
                case BLBaseTournamentSettingReport settingReport:
                    return settingReport.SeriesId;
                case BLLivePokerTournament liveTournament:
                    return liveTournament.SeriesId;
                case ITournamentHistory tournamentHistory:
                    return tournamentHistory.SeriesId;
                default:
                    throw new TorsatraException("Unsupported type: " + selectedObject.GetType());
            }
        }

        protected override void Execute(BLBase selectedObject)
        {
            // The id is read again here, not carried over from CheckActionState.
            BLBaseGUID seriesId = GetSeriesId(selectedObject);
            new PokerTournamentSatelliteSeriesActionLogic(selectedObject.Server).Edit(seriesId);
        }
    }
}
