/*
 * Wraps the inward extension conversions in constructors, so callers get model objects by
 * constructing from a transport object. Each constructor fills just one property and leaves the
 * other unset.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance.Transport
{
    internal class CasinoGameClientAppearanceTransportConverter
    {
        public CasinoGameClientAppearanceTransportConverter(
            TGamesClientAppearanceGamesListConfig casinoGamesAppearance,
            IServer server)
        {
            // GroupedGameClientAppearances stays null for instances built this way.
            GameAppearanceListConfig = casinoGamesAppearance.Create(server);
        }

        public CasinoGameClientAppearanceTransportConverter(
            TGameClientAppearanceSelectGames gameClientAppearanceSelectGames,
            IServer server)
        {
            // GameAppearanceListConfig stays null for instances built this way.
            GroupedGameClientAppearances = gameClientAppearanceSelectGames.Create(server);
        }

        public CasinoGameAppearanceListConfig GameAppearanceListConfig { get; }

        public IReadOnlyList<GroupedGameClientAppearance> GroupedGameClientAppearances { get; }
    }

    /// <summary>
    /// Holds the settings of one game converted from its transport form.
    /// </summary>
    internal class GameClientAppearanceGameSettingsTransportConverter
    {
        public GameClientAppearanceGameSettingsTransportConverter(
            TGameClientAppearanceGame transport,
            IServer server)
        {
            GameClientAppearanceSettings = transport.Create(server);
        }

        public GameClientAppearanceSettings GameClientAppearanceSettings { get; }
    }
}
