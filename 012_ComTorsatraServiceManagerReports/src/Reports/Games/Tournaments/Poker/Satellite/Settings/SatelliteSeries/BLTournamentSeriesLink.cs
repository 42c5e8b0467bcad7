/*
 * Holds one tournament setting together with the settings linked above and below it, as three
 * settable references. ReplaceTournamentSetting swaps a new setting into every slot that held the
 * old one.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries
{
    class BLTournamentSeriesLink
    {
        public BLTournamentSeriesLink(BLBaseTournamentSetting currentTournamentSetting)
        {
            CurrentTournamentSetting = currentTournamentSetting;
        }

        public void ReplaceTournamentSetting(BLBaseTournamentSetting oldSetting, BLBaseTournamentSetting newSetting)
        {
            // Each slot is checked on its own with ==, so a setting held in several slots is
            // replaced in all of them. A slot that does not match keeps its value.
            if (CurrentTournamentSetting == oldSetting) CurrentTournamentSetting = newSetting;
            if (UpTournamentSetting == oldSetting) UpTournamentSetting = newSetting;
            if (DownTournamentSetting == oldSetting) DownTournamentSetting = newSetting;
        }
        
        public BLBaseTournamentSetting CurrentTournamentSetting { get; set; }
        public BLBaseTournamentSetting UpTournamentSetting { get; set; }
        public BLBaseTournamentSetting DownTournamentSetting { get; set; }
    }
}
