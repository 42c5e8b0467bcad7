/*
 * Plain property bag grouping what is shown for one Fuga game's settings (name, currency, allowed
 * and current payout percents, the settings object) with callback slots for data loaded, saving
 * and save completion.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.FugaSettings
{
    internal class FugaGameSettingsBean
    {
        public string GameName { get; set; }
        public string Currency { get; set; }
        public double[] AllowedPayoutPercents { get; set; }
        public double PayoutPercent { get; set; }

        public BLFugaGameSettings Settings { get; set; }

        public SimpleHandler OnDataLoaded { get; set; }
        public SimpleHandler Save { get; set; }
        public BoolHandler OnSaveCompleted { get; set; }
    }
}
