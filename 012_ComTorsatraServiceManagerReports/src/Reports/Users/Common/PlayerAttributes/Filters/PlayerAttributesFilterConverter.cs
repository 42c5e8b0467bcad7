/*
 * Turns the three-state choices from a player-attribute picker and a favorite-game picker into one
 * transport filter. Entries with a null state are dropped, true values become includes and false
 * values become excludes. Attribute choices are grouped by attribute type into one guid filter per
 * type. Favorite games split into a local filter of game names and a remote guid filter. The local
 * names come from the server's games configuration, read once in the constructor. Either game
 * filter is null when no chosen entry qualifies for it.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes.Filters
{
    internal class PlayerAttributesFilterConverter
    {
        /// <summary>
        /// The games configuration for the server, read from the session cache;
        /// GetGameNameByGameType looks up local game names in it.
        /// </summary>
        private readonly BLGamesConfig gamesConfig;

        public PlayerAttributesFilterConverter(IServer server)
        {
            gamesConfig = SessionDataCache.Instance[server].GamesConfig;
        }

        public TPlayerAttributesFilter ConvertToTransport(IReadOnlyDictionary<PlayerAttributeItem, bool?> playerAttributeStates,
            IReadOnlyDictionary<FavoriteGameItem, bool?> favoriteGames)
        {
            return
                new TPlayerAttributesFilter
                {
                    guidAttributes = ConvertToPlayerGuidFilterArray(playerAttributeStates),
                    favoriteGameLocal = ConvertToFavoriteGamesStringFilter(favoriteGames),
                    favoriteGameRemote = ConvertToFavoriteRemoteGamesGuidFilter(favoriteGames)
                };
        }

        /// <summary>
        /// Example: {A1 of type A: true, A2 of type A: false, B1 of type B: null} yields one filter
        /// for type A, with A1 included and A2 excluded. Type B yields no filter because its only
        /// entry is null. If every state is null the result is an empty array, not null.
        /// </summary>
        private static TPlayerGuidAttributeFilter[] ConvertToPlayerGuidFilterArray(IReadOnlyDictionary<PlayerAttributeItem, bool?> playerAttributeStates)
        {
            return playerAttributeStates
                .Where(attributeState => attributeState.Value != null)
                .GroupBy(attributeState => attributeState.Key.AttributeType)
                    .Select(attributeGroup => CreatePlayerGuidFilter(attributeGroup.Key, attributeGroup))
                    .ToArray();
        }

        private static TPlayerGuidAttributeFilter CreatePlayerGuidFilter(BLBaseGUID attributeTypeGuid,
            IEnumerable<KeyValuePair<PlayerAttributeItem, bool?>> selectedAttributes)
        {
            // ToDictionary throws if two items in one type group share the same value code.
            var selectedValues = selectedAttributes.ToDictionary(item => item.Key.AttributeValueCode, pair => pair.Value);

            return new TPlayerGuidAttributeFilter
            {
                attributeType = TLConverter.PrepareGuid(attributeTypeGuid),
                includes = GetGuidsByState(selectedValues, true),
                excludes = GetGuidsByState(selectedValues, false)
            };
        }

        /// <summary>
        /// A null state equals neither true nor false, so null entries in the dictionary are simply
        /// skipped; each call collects one side only.
        /// </summary>
        private static TGuid[] GetGuidsByState(Dictionary<BLBaseGUID, bool?> valueStates, bool isInclude)
        {
            return TLConverter.PrepareGUIDArray(
                valueStates.Where(item => item.Value == isInclude)
                    .Select(item => item.Key)
                    .ToList());
        }

        private TStringFilter ConvertToFavoriteGamesStringFilter(IReadOnlyDictionary<FavoriteGameItem, bool?> favoriteGames)
        {
            // Only entries that have a local game and a non-null state count, so the whole local
            // filter is null when none remain.
            var gameItems = favoriteGames
                .Where(item => item.Key.HasLocalGame() && item.Value != null)
                .ToDictionary(item => item.Key, item => item.Value);

            if (!gameItems.Any())
            {
                return null;
            }

            return new TStringFilter
                        {
                            includes = GetGameNames(gameItems, true),
                            excludes = GetGameNames(gameItems, false),
                        };
        }

        /// <summary>
        /// Returns null instead of an empty array when this side has no names, so a filter with
        /// only includes has null excludes. One favorite item can add several names, because every
        /// configured game with that caption and game type contributes.
        /// </summary>
        private string[] GetGameNames(Dictionary<FavoriteGameItem, bool?> games, bool isInclude)
        {
            var gameNames = games
                .Where(item => item.Value == isInclude)
                .SelectMany(item => GetGameNameByGameType(item.Key)).ToArray();

            if (!gameNames.Any())
            {
                return null;
            }

            return gameNames;
        }

        private ICollection<string> GetGameNameByGameType(FavoriteGameItem item)
        {
            // Caption and game type must both match; an item with no matching configured game adds
            // no name.
            return gamesConfig.GamesDictionary.Values
                .Where(game => game.Caption == item.GameCaption
                               && game.GameType.Equals(item.GameType))
                .Select(game => game.Name)
                .ToList();
        }

        private static TGuidFilter ConvertToFavoriteRemoteGamesGuidFilter(IReadOnlyDictionary<FavoriteGameItem, bool?> favoriteGames)
        {
            // Keyed by the remote game guid, so two items with the same remote game make
            // ToDictionary throw.
            var favoriteRemoteGames = favoriteGames.Where(item => item.Key.RemoteGame != null && item.Value != null)
                .ToDictionary(item => item.Key.RemoteGame, item => item.Value);

            if (!favoriteRemoteGames.Any())
            {
                return null;
            }

            return new TGuidFilter
                {
                    includes = GetGuidsByState(favoriteRemoteGames, true),
                    excludes = GetGuidsByState(favoriteRemoteGames, false),
                };

        }
    }
}
