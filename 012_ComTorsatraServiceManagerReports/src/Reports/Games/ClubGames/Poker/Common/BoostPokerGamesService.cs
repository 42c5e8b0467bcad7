/*
 * Narrows the poker games list to boost games: it takes every game the base poker service returns,
 * casts each to BLPokerGame and keeps only those whose Boost flag is set.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common
{
    class BoostPokerGamesService : PokerGamesService
    {
        public BoostPokerGamesService(IServer server) : base(server)
        {
        }

        public override IEnumerable<BLBaseGame> GetGames()
            => base.GetGames().Where(game => ((BLPokerGame) game).Boost);
    }
}
