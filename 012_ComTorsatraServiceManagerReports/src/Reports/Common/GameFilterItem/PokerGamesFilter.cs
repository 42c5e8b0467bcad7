/*
 * Base for poker report filters; it supplies a PokerGameCategoriesService built from the filter's
 * games config and the session's game filter categories and club game types, so games are grouped
 * by poker categories.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;

internal abstract class PokerGamesFilter : GamesFilter
{
  protected PokerGamesFilter()
  {
  }

  protected PokerGamesFilter(BaseGamesService gamesService, IServer server) : base(gamesService, server)
  {
  }

  protected override GameCategoriesService GetGameCategoriesService()
  {
    return new PokerGameCategoriesService(this.GamesConfig,
                                          this.sessionData.Constants.GameFilterCategories,
                                          this.sessionData.Constants.ClubGameTypes);
  }
}
