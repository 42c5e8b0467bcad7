/*
 * Enables the selected satellite series by configuring the shared enable/disable action with
 * enable true and the enable confirmation question. Only the caption and permission are its own.
 */
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries
{
    class EnableSatelliteSeriesAction : EnableDisableSatelliteSeriesAction
    {
        public EnableSatelliteSeriesAction()
            : base(enable: true, question: Resources.Q_ENABLE_SERIES)
        {
        }

        protected override string Permission => "Enable poker satellite series";

        public override string GetCaption()
        {
            return "Enable series";
        }
    }
}
