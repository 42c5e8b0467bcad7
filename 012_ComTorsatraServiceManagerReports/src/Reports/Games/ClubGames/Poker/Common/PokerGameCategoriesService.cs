/*
 * Adapts game category handling for poker. Poker games take their names from the poker game type
 * dictionary, and games of other meta types fall back to the base naming. Games are ordered by
 * filter category and then by game type, using two fixed-order sorters built from server
 * constants.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common
{
    class PokerGameCategoriesService : GameCategoriesService
    {
        private readonly PokerGameCategorySorter pokerGameCategorySorter;
        private readonly PokerGameTypeSorter pokerGameTypeSorter;

        public PokerGameCategoriesService(BLGamesConfig gamesConfig, BLGameFilterCategories categories, BLClubGameTypes gameTypes) : base(gamesConfig)
        {
            pokerGameCategorySorter = new PokerGameCategorySorter(categories);
            pokerGameTypeSorter = new PokerGameTypeSorter(gameTypes);
        }

        protected override string GetGameName(BLBaseGame game)
        {
            if (game.GameMetaType != GameMetaType.Poker)
                return base.GetGameName(game);

            return gamesConfig.PokerGameTypesDictionary[game.GameType];
        }

        public override IReadOnlyList<BLBaseGame> OrderGames(IReadOnlyList<BLBaseGame> games)
        {
            // OrderBy is stable, so games that tie on both category and type keep their input
            // order; two Omaha games in the hold'em category, for example, stay as given.
            return games
                .OrderBy(game => pokerGameCategorySorter.OrderBy(game.FilterCategory))
                .ThenBy(game => pokerGameTypeSorter.OrderBy(game.GameType))
                .ToList();
        }
    }
}
