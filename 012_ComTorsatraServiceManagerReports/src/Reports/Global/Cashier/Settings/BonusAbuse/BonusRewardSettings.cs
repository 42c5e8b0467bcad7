/*
 * Immutable pair of the random prize settings and the per-game bonus settings, sent to and from
 * the server as one unit.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusAbuse {
    internal class BonusRewardSettings {
        public BonusRewardSettings(RandomPrizeSettings randomPrizeSettings,
            IReadOnlyList<BonusAbuseGameSettings> gameSettings) {
            RandomPrizeSettings = randomPrizeSettings;
            BonusAbuseGameSettings = gameSettings;
        }

        public RandomPrizeSettings RandomPrizeSettings { get; }

        /// <summary>
        /// Null when the server sent no game settings.
        /// </summary>
        public IReadOnlyList<BonusAbuseGameSettings> BonusAbuseGameSettings { get; }
    }
}
