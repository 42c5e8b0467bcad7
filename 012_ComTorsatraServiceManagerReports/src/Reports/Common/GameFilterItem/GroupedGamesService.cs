/*
 * Groups the games for the given wallets into per-category collections keyed by category caption,
 * for report game filters. The two-argument GetGroupedGames has the games service fetch the games
 * and the category service bucket them by caption. Within each bucket it then merges games that
 * share a display caption into one GameItem, whose key list collects the names of all those games.
 * The single-wallet overload instead maps each game one-to-one to a ComboDictionaryItem of name
 * and caption. Sorting is left to the category service.
 */
using System.Collections.Generic;
using System.Linq;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;

internal class GroupedGamesService
{
  private readonly BaseGamesService gamesService;
  private readonly GameCategoriesService gameCategoriesService;

  public GroupedGamesService(BaseGamesService gamesService,
                             GameCategoriesService gameCategoriesService)
  {
    this.gamesService = gamesService;
    this.gameCategoriesService = gameCategoriesService;
  }

  private IDictionary<string, ICollection<BLBaseGame>> GetGamesByFilterCategories(IReadOnlyList<BLBaseGUID> walletIds,
                                                                                  IReadOnlyList<BLBaseGUID> gameCategories)
  {
    var games = this.gamesService.GetGamesList(walletIds, gameCategories);
    return this.gameCategoriesService.GetGamesByCategoryCaptions(games);
  }

  public IReadOnlyDictionary<string, IReadOnlyList<GameItem<string>>> GetGroupedGames(IReadOnlyList<BLBaseGUID> walletIds,
                                                                                      IReadOnlyList<BLBaseGUID> gameCategories)
  {
    var categoryGroupedGamesDictionary = new Dictionary<string, IReadOnlyList<GameItem<string>>>();
    foreach (var categoryPair in this.GetGamesByFilterCategories(walletIds, gameCategories))
    {
      var games = new Dictionary<string, GameItem<string>>();
      foreach (var game in categoryPair.Value)
      {
        ICollection<string> gameTypesCollection;
        var gameDisplayName = game.Caption;
        // Games are merged by caption, so two games named "a" and "b" that are both captioned "X"
        // become one entry whose key list is [a, b].
        if (games.ContainsKey(gameDisplayName))
        {
          gameTypesCollection = games[gameDisplayName].Key;
        }
        else
        {
          gameTypesCollection = new List<string>();
          var gameItem = new GameItem<string>(gameTypesCollection, gameDisplayName);
          games.Add(gameDisplayName, gameItem);
        }

        gameTypesCollection.Add(game.Name);
      }

      // Each category's dictionary of merged items is rebuilt from scratch, so the same caption
      // may appear again under another category.
      categoryGroupedGamesDictionary.Add(categoryPair.Key, games.Values.ToList());
    }

    return categoryGroupedGamesDictionary;
  }

  public IReadOnlyDictionary<string, IReadOnlyList<GameItem<string>>> GetGroupedGames(IReadOnlyList<BLBaseGUID> walletIds)
  {
    // Passes an empty category list through to the games service.
    return this.GetGroupedGames(walletIds, new BLBaseGUID[0]);
  }

  /// <summary>
  /// Gets a list of games grouped by game category
  /// Category names are used as dictionary keys
  /// </summary>
  /// <returns>list of games grouped by game category</returns>
  public IReadOnlyDictionary<string, IReadOnlyList<ComboDictionaryItem<string>>> GetGroupedGames(BLBaseGUID walletId)
  {
    var games = this.gamesService.GetGamesList(walletId);
    var gamesByCategoryDictionary = this.gameCategoriesService.GetGamesByCategoryCaptions(games);

    var gamesByCategoriesComboKeyDictionary = new Dictionary<string, IReadOnlyList<ComboDictionaryItem<string>>>();
    foreach (var categoryPair in gamesByCategoryDictionary)
    {
      // Captions are not merged here, so two games with the same caption produce two separate
      // combo items.
      var reportGames = categoryPair
                        .Value
                        .Select(game => new ComboDictionaryItem<string>(game.Name, game.Caption))
                        .ToList();
      gamesByCategoriesComboKeyDictionary.Add(categoryPair.Key, reportGames);
    }

    return gamesByCategoriesComboKeyDictionary;
  }

  public IReadOnlyList<BLBaseGame> GetSortedGames(IReadOnlyList<BLBaseGame> games)
  {
    return this.gameCategoriesService.OrderGames(games);
  }
}
