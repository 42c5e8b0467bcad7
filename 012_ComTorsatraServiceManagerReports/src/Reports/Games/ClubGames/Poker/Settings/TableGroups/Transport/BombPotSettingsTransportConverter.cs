/*
 * Extension methods that map bomb pot settings between the transport type and the domain type,
 * field by field, in both directions.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups.Transport
{
    public static class BombPotSettingsTransportConverter
    {
        /// <summary>
        /// The constructor takes its values by position as max ante, min ante, max period, min
        /// hands, so the argument order must match it.
        /// </summary>
        public static BombPotSettings Create(this TBombPotSettings bombPotSettings) =>
            new BombPotSettings(bombPotSettings.maxAnte, bombPotSettings.minAnte,
                bombPotSettings.maxPeriod, bombPotSettings.minHands);

        public static TBombPotSettings ConvertToTransport(this BombPotSettings bombPotSettings) =>
            new TBombPotSettings
            {
                minAnte = bombPotSettings.MinAnte,
                maxAnte = bombPotSettings.MaxAnte,
                minHands = bombPotSettings.MinHands,
                maxPeriod = bombPotSettings.MaxPeriod
            };
    }
}
