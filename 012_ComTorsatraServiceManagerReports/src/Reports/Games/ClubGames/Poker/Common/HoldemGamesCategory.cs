/*
 * Answers whether a club game type belongs to a fixed set of nine hold'em-style types taken from
 * the server's club game type constants.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common
{
    class HoldemGamesCategory
    {
        private readonly List<BLBaseGUID> holdemGames;

        public HoldemGamesCategory(BLClubGameTypes clubGameTypes)
        {
            holdemGames = new List<BLBaseGUID>
            {
                clubGameTypes.TexasHoldem,
                clubGameTypes.Omaha,
                clubGameTypes.Omaha5Card,
                clubGameTypes.Omaha6Card,
                clubGameTypes.Omaha7Card,
                clubGameTypes.ReverseHoldem,
                clubGameTypes.Texas6Plus,
                clubGameTypes.Omaha6Plus,
                clubGameTypes.Poker3X4
            };
        }

        /// <summary>
        /// Membership uses List.Contains, so it relies on BLBaseGUID equality and is a linear
        /// search over the nine entries.
        /// </summary>
        public bool Contains(BLBaseGUID gameType) => holdemGames.Contains(gameType);
    }
}
