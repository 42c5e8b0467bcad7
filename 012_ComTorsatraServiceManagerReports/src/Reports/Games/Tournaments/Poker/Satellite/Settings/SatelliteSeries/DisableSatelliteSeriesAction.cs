/*
 * Disables the selected satellite series by configuring the shared enable/disable action with
 * enable false and the disable confirmation question. Only the caption and permission are its own.
 */
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries
{
    class DisableSatelliteSeriesAction : EnableDisableSatelliteSeriesAction
    {
        public DisableSatelliteSeriesAction()
            : base(enable: false, question: Resources.Q_DISABLE_SERIES)
        {
        }

        protected override string Permission => "Disable poker satellites series";

        public override string GetCaption()
        {
            return "Disable series";
        }
    }
}
