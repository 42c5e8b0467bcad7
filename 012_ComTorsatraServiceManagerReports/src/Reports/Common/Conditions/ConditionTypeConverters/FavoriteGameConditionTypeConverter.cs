/*
 * Converts favorite-game conditions between a game caption, a game object and a compact protocol
 * string. The string is a one-letter tag and ids joined by colons: P:<game type>:<poker game type>
 * for poker games that are not of the club's mixed type, C:<game type> for Chinese poker, R:<game
 * guid> for remote games and S:<caption> for all others. GetRuleColumnValue finds a game by
 * caption and builds that string; GetControlColumnValue parses the string back into a game from
 * the flattened list.
 */
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.ConditionTypeConverters
{
    internal class FavoriteGameConditionTypeConverter : CategoriesConditionTypeConverter<BLBaseGame>
    {
        private const string PokerGameTag = "P";
        private const string ChineseGameTag = "C";
        private const string RemoteGameTag = "R";
        private const string SimpleGameTag = "S";

        private readonly BLClubGameTypes clubGameTypes;

        /// <summary>
        /// Holds all games from all categories in one list, which every lookup in this class
        /// searches.
        /// </summary>
        private readonly IReadOnlyList<BLBaseGame> gameList;

        public FavoriteGameConditionTypeConverter(
            IReadOnlyDictionary<string, IReadOnlyList<BLBaseGame>> categories,
            BLClubGameTypes clubGameTypes) : base(categories)
        {
            this.clubGameTypes = clubGameTypes;
            gameList = categories.Values.SelectMany(games => games).ToList();
        }

        public override string GetRuleColumnValue(string value)
        {
            BLBaseGame game = gameList.FirstOrDefault(candidate => candidate.Caption == value);

            if (game == null)
            {
                throw new InvalidUserInputDataException("Favorite game '" + value + "' is not supported");
            }

            // The caption match above uses the first game with that caption, so that game's ids
            // form the returned string.
            return ConvertToProtocolGame(game);
        }

        public override object GetControlColumnValue(string value, List<string> errors)
        {
            var game = ConvertToGameObject(value);
            if (game == null)
            {
                errors.Add("Parse access rule conditionName. Favorite games '" + value + "' is not supported");
            }

            return game;
        }

        private BLBaseGame ConvertToGameObject(string value)
        {
            // value must contain at least one colon, because the second part is read without a
            // check. For an S value, the caption is the text between the first and second colon.
            string[] tagAndIds = value.Split(':');

            string tag = tagAndIds[0];
            string firstId = tagAndIds[1];
            // S values carry a caption rather than an id, so no BLBaseGUID is built for them;
            // every other tag parses the first id.
            var gameType = tag.Contains(SimpleGameTag) ? null : new BLBaseGUID(firstId);

            // Tags are tested with Contains in the order P, R, C. A P value with only two parts
            // therefore falls through the later tests and ends at the caption match.
            if (tagAndIds.Length == 3 && tag.Contains(PokerGameTag))
            {
                var secondId = new BLBaseGUID(tagAndIds[2]);
                // A poker game must match both ids: the game type filters the list first, and then
                // only BLPokerGame entries with the same poker game type qualify.
                return gameList.Where(game => game.GameType.Equals(gameType)).OfType<BLPokerGame>()
                    .FirstOrDefault(game => game.PokerGameType.Equals(secondId));
            }

            if (tag.Contains(RemoteGameTag))
            {
                return gameList.FirstOrDefault(game => game.Guid.Equals(gameType));
            }

            if (tag.Contains(ChineseGameTag))
            {
                return gameList.FirstOrDefault(game => game.GameType.Equals(gameType));
            }

            return gameList.FirstOrDefault(game => game.Caption.Equals(firstId));
        }

        private string ConvertToProtocolGame(BLBaseGame game)
        {
            string tag;
            string id;

            // Mixed poker games skip the P form and reach the final else branch, so they are
            // identified by caption.
            if (game.GameMetaType == GameMetaType.Poker && !game.GameType.Equals(clubGameTypes.Mixed))
            {
                tag = PokerGameTag;
                id = game.GameType.ToString();
                string pokerGameTypeId = null;

                // When a poker-meta game is not a BLPokerGame, the third part stays null and the
                // result ends with a colon, for example 'P:<id>:'.
                var blPokerGame = game as BLPokerGame;
                if (blPokerGame != null)
                {
                    pokerGameTypeId = blPokerGame.PokerGameType.ToString();
                }

                return tag + ":" + id + ":" + pokerGameTypeId;
            }

            if (game.GameMetaType == GameMetaType.ChinesePoker)
            {
                tag = ChineseGameTag;
                id = game.GameType.ToString();
            }
            else if (game.GameMetaType == GameMetaType.Remote)
            {
                tag = RemoteGameTag;
                id = game.Guid.ToString();
            }
            else
            {
                tag = SimpleGameTag;
                id = game.Caption;
            }

            return tag + ":" + id;
        }
    }
}
