/*
 * Converts casino game appearance data between transport-layer objects and the report's model
 * objects, in both directions. Going inward, a list config's tabs and its banners each become a
 * games list with a GUID, per-game settings and localized names. Select-game groups become grouped
 * game ids sorted by caption. Going outward, the same shapes are rebuilt, and the game type enum
 * is turned back into a GUID. Every per-game conversion reads the server's session data from
 * SessionDataCache to resolve the game-type constant and, inward, the category name.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance.Transport
{
    internal static class CasinoGameAppearanceExtensions
    {
        #region From transport

        /// <summary>
        /// Tabs keep their transport order. The banners run through the same private Create as a
        /// tab, so they share the tab's shape: GUID, games and names.
        /// </summary>
        public static CasinoGameAppearanceListConfig Create(
            this TGamesClientAppearanceGamesListConfig gamesAppearanceConfig,
            IServer server)
        {
            List<GameClientAppearancesGamesList> casinoTabs = gamesAppearanceConfig.tabs
                .Select(tab => tab.Create(server)).ToList();

            GameClientAppearancesGamesList tableBanners = gamesAppearanceConfig.banners.Create(server);
            return new CasinoGameAppearanceListConfig(casinoTabs, tableBanners);
        }

        private static GameClientAppearancesGamesList Create(
            this TGameClientAppearancesGamesList tabSettings,
            IServer server)
        {
            BLBaseGUID guid = TLConverterBase.GetBaseGUID(tabSettings.guid);
            List<GameClientAppearanceSettings>
                games = tabSettings.games.Select(game => game.Create(server)).ToList();
            // Localized names come back keyed by LanguageCode, and ConvertToTransport passes them
            // back through PrepareLocalizedStrings.
            Dictionary<LanguageCode, string> names = TLConverter.GetLocalizedStrings(tabSettings.names);
            return new GameClientAppearancesGamesList(guid, games, names);
        }

        public static GameClientAppearanceSettings Create(
            this TGameClientAppearanceGame gameClientAppearance,
            IServer server)
        {
            BLSessionData sessionData = SessionDataCache.Instance[server];

            // With no category in the transport, Category stays an empty string. Otherwise the
            // category GUID is looked up in the session's game filter categories, and its display
            // name is stored rather than the GUID.
            string category = string.Empty;
            if (gameClientAppearance.category != null)
            {
                BLBaseGUID guidCategory = TLConverterBase.GetBaseGUID(gameClientAppearance.category);
                category = sessionData.GamesConfig.GameFilterCategories[guidCategory].Name;
            }

            // The converter is seeded with the session's game-type id constant and maps the type
            // GUID to the enum. The outward ConvertToTransport methods use CreateId on the same
            // kind of converter to go back to a GUID.
            CasinoGameClientAppearanceType
                type = new CasinoGameClientAppearanceTypeEnumConverter(sessionData.Constants.GameClientAppearanceGameTypeId)
                    .CreateEnum(gameClientAppearance.type);
            BLBaseGUID referenceId = TLConverterBase.GetBaseGUID(gameClientAppearance.referenceId);

            return new GameClientAppearanceSettings(
                gameClientAppearance.id,
                type,
                referenceId,
                gameClientAppearance.name,
                gameClientAppearance.image)
            {
                Category = category,
                RemoteSystemName = gameClientAppearance.remoteSystemName,
                Enabled = gameClientAppearance.enabled
            };
        }

        /// <summary>
        /// Produces one ImageContent per transport image, in array order.
        /// </summary>
        public static IReadOnlyList<ImageContent> CreateList(this TImageContent[] images)
        {
            return images.Select(imageContent => new ImageContent(imageContent.image)).ToList();
        }

        public static IReadOnlyList<GroupedGameClientAppearance> Create(
            this TGameClientAppearanceSelectGames transport, IServer server)
        {
            return transport.groups.Select(group => group.Create(server)).ToList();
        }

        private static GroupedGameClientAppearance Create(
            this TGameClientAppearanceSelectGame group, IServer server)
        {
            // Within each group, games are sorted by Caption using the default string comparer.
            // Group order itself follows the transport.
            IReadOnlyList<GameClientAppearanceGameId> games =
                group.games.Select(game => game.Create(server)).OrderBy(game => game.Caption).ToList();
            return new GroupedGameClientAppearance(group.groupName, games);
        }

        private static GameClientAppearanceGameId Create(
            this TGameClientAppearanceGameId gameParams, IServer server)
        {
            BLSessionData sessionData = SessionDataCache.Instance[server];

            var type = new CasinoGameClientAppearanceTypeEnumConverter(sessionData.Constants.GameClientAppearanceGameTypeId)
                .CreateEnum(gameParams.type);
            return new GameClientAppearanceGameId(gameParams.id, gameParams.caption, type, gameParams.face);
        }

        #endregion

        #region To transport

        /// <summary>
        /// The ids array follows the order of selectedGames.
        /// </summary>
        public static TGetGameClientAppearanceGame ConvertToTransport(
            this IReadOnlyList<GameClientAppearanceGameId> selectedGames, IServer server)
        {
            return new TGetGameClientAppearanceGame
            {
                ids = selectedGames.Select(game => game.ConvertToTransport(server)).ToArray()
            };
        }

        private static TGameClientAppearanceGameId ConvertToTransport(
            this GameClientAppearanceGameId game, IServer server)
        {
            BLSessionData sessionData = SessionDataCache.Instance[server];

            BLBaseGUID type = new CasinoGameClientAppearanceTypeEnumConverter(sessionData.Constants.GameClientAppearanceGameTypeId)
                .CreateId(game.Type);
            // Caption and face go out together with id and type here, which differs from the
            // tab-game conversion further down.
            return new TGameClientAppearanceGameId
            {
                id = game.Id,
                caption = game.Caption,
                type = TLConverter.PrepareGuid(type),
                face = game.Face
            };
        }

        public static TSetGameClientAppearanceGamesListConfig ConvertToTransport(
            this CasinoGameAppearanceListConfig gameAppearanceListConfig,
            string face,
            IServer server)
        {
            // The face is supplied by the caller, not taken from the config. Banners and tabs are
            // converted by the same list conversion.
            return new TSetGameClientAppearanceGamesListConfig
            {
                face = face,
                banners = ConvertToTransport(gameAppearanceListConfig.TableBanners, server),
                tabs = gameAppearanceListConfig.CasinoTabs.Select(tab => tab.ConvertToTransport(server)).ToArray()
            };
        }

        private static TSetGameClientAppearanceGamesList ConvertToTransport(
            this GameClientAppearancesGamesList tabSettings, IServer server)
        {
            var transport = new TSetGameClientAppearanceGamesList
            {
                guid = TLConverter.PrepareGuid(tabSettings.Id),
                games = tabSettings.Games.Select(game => game.ConvertToTransport(server)).ToArray(),
                names = TLConverter.PrepareLocalizedStrings(tabSettings.Names)
            };
            return transport;
        }

        /// <summary>
        /// Only the id and the type GUID are sent for each tab game. Name, image, category, remote
        /// system name and enabled state are not written to the transport.
        /// </summary>
        private static TGameClientAppearanceGameId ConvertToTransport(
            this GameClientAppearanceSettings gameClientAppearance, IServer server)
        {
            BLSessionData sessionData = SessionDataCache.Instance[server];

            BLBaseGUID type = new CasinoGameClientAppearanceTypeEnumConverter(sessionData.Constants.GameClientAppearanceGameTypeId)
                .CreateId(gameClientAppearance.Type);

            return new TGameClientAppearanceGameId { id = gameClientAppearance.Id, type = TLConverter.PrepareGuid(type) };
        }

        #endregion
    }
}
