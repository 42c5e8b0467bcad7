/*
 * Picks out, once at construction, the names of the games in the server's cached session config
 * that use blind positions. It also loads the blind position names dictionary for the same server.
 * Both results are stored, so they reflect the config at the time the service is built.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Common.Games
{
    internal class BlindPositionGameService
    {
        private readonly BLConstants constants;
        private readonly ICollection<BLBaseGUID> blindPositionGameTypes;

        public BlindPositionGameService(IServer server)
        {
            var sessionData = SessionDataCache.Instance[server];
            constants = sessionData.Constants;

            var clubGameTypes = constants.ClubGameTypes;
            // A fixed set of twelve club game types taken from the server constants. It is only
            // checked with Contains, so the order does not matter.
            blindPositionGameTypes = new[]
            {
                clubGameTypes.TexasHoldem, clubGameTypes.Omaha,
                clubGameTypes.OmahaHighLow, clubGameTypes.Omaha5Card,
                clubGameTypes.Omaha5CardHighLow, clubGameTypes.Omaha6Card,
                clubGameTypes.Omaha6CardHighLow, clubGameTypes.Omaha6Plus,
                clubGameTypes.Omaha7Card, clubGameTypes.Omaha7CardHighLow,
                clubGameTypes.ReverseHoldem, clubGameTypes.Texas6Plus
            };

            var games = sessionData.GamesConfig.GamesDictionary.Values;
            BlindPositionGameNames = games.Where(IsBlindPositionGame).Select(game => game.Name).ToList();

            BlindPositionNames = AllDictionaries.Instance.GetDictionary("DYID_BLIND_POSITION", server);
        }

        public BLBlindPosition BlindPositionTypes => constants.BlindPosition;

        /// <summary>
        /// Gets a dictionary with Blind Position types.
        /// </summary>
        public IDictionary<BLBaseGUID, string> BlindPositionNames { get; }
        public ICollection<string> BlindPositionGameNames { get; }

        private bool IsBlindPositionGame(BLBaseGame game)
        {
            // A game qualifies only if it is a BLPokerGame, its poker type is not Limit and its
            // game type is in the set above. Casino, remote, OFC and rummy games fail the type
            // check. An Omaha game whose poker type is Limit is excluded as well.
            return game is BLPokerGame pokerGame && !pokerGame.PokerGameType.Equals(constants.PokerGameTypes.Limit)
                && blindPositionGameTypes.Contains(pokerGame.GameType);
        }
    }
}
