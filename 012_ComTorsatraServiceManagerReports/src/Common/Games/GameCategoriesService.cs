/*
 * Groups games by their filter category and reshapes those groups into several lookups. These map
 * a category caption to its games, to its distinct game captions, or to one combo item per game
 * type, and a category id to its caption. The caption-keyed lookups all go through
 * GetGamesByCategoryCaptions, which first applies the virtual OrderGames hook and then
 * GetGamesCategories. Category names come from gamesConfig.GameFilterCategories.
 * GetSelectedGameIds turns a game selector and a wallet selector into an array of game GUIDs.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;

namespace Com.Torsatra.ServiceManager.Reports.Common.Games
{
    internal class GameCategoriesService
    {
        /// <summary>
        /// Shared with subclasses; supplies category names and the full games dictionary.
        /// </summary>
        protected readonly BLGamesConfig gamesConfig;

        public GameCategoriesService(BLGamesConfig gamesConfig)
        {
            this.gamesConfig = gamesConfig;
        }

        public IDictionary<BLBaseGUID, ICollection<BLBaseGame>> GetGamesCategories(IReadOnlyList<BLBaseGame> games)
        {
            IDictionary<BLBaseGUID, ICollection<BLBaseGame>> gamesByCategories =
                new Dictionary<BLBaseGUID, ICollection<BLBaseGame>>();

            // Within a category, games keep their input order: A(X), B(Y), C(X) gives X: [A, C]
            // and Y: [B].
            foreach(BLBaseGame game in games)
            {
                ICollection<BLBaseGame> gameCategoryGames;
                BLBaseGUID filterGameTypeId = game.FilterCategory;
                if(gamesByCategories.ContainsKey(filterGameTypeId))
                    gameCategoryGames = gamesByCategories[filterGameTypeId];
                else
                {
                    gameCategoryGames = new List<BLBaseGame>();
                    gamesByCategories.Add(filterGameTypeId, gameCategoryGames);
                }

                gameCategoryGames.Add(game);
            }

            return gamesByCategories;
        }

        public IDictionary<string, ICollection<BLBaseGame>> GetGamesByCategoryCaptions(
                            IReadOnlyList<BLBaseGame> games)
        {
            IReadOnlyList<BLBaseGame> orderedGames = OrderGames(games);
            // Category ids become their names through GameFilterCategories; ToDictionary throws
            // ArgumentException if two categories in the input share a name.
            return GetGamesCategories(orderedGames).ToDictionary(
                                (pair) => { return gamesConfig.GameFilterCategories[pair.Key].Name; },
                                (pair) => { return pair.Value; }
            );
        }

        public IReadOnlyDictionary<string, IReadOnlyList<string>> GetGameCaptionsByCategoriesDictionary(
            IReadOnlyList<BLBaseGame> games)
        {
            Dictionary<string, IReadOnlyList<string>> categoryGameNamesDictionary =
                new Dictionary<string, IReadOnlyList<string>>();
            var categoriesGamesDictionary = GetGamesByCategoryCaptions(games);

            foreach(var categoryGames in categoriesGamesDictionary)
            {
                // Duplicate captions within a category collapse, so "Holdem", "Holdem", "Omaha"
                // gives two entries.
                List<string> categoryGameNames = categoryGames.Value.Select((game) => { return game.Caption; })
                    .Distinct().ToList();
                categoryGameNamesDictionary.Add(categoryGames.Key, categoryGameNames);
            }

            return categoryGameNamesDictionary;
        }
        
        public IReadOnlyDictionary<string, IReadOnlyList<ComboDictionaryItem<BLBaseGUID>>>
                        GetGameTypesByCategoriesDictionary(IReadOnlyList<BLBaseGame> games)
        {
            var gameTypesByCategoriesDict =
                new Dictionary<string, IReadOnlyList<ComboDictionaryItem<BLBaseGUID>>>();
            IDictionary<string, ICollection<BLBaseGame>> categoriesByGames = (GetGamesByCategoryCaptions(games));

            foreach(var categoryGames in categoriesByGames)
            {
                Dictionary<BLBaseGUID, ComboDictionaryItem<BLBaseGUID>> catGameTypes =
                    new Dictionary<BLBaseGUID, ComboDictionaryItem<BLBaseGUID>>();
                foreach(BLBaseGame game in categoryGames.Value)
                {
                    var gameTypeId = game.GameType;
                    // The first game seen for each game type supplies the item's caption through
                    // GetGameName; later games of that type are skipped.
                    if(!catGameTypes.ContainsKey(gameTypeId))
                        catGameTypes.Add(gameTypeId, new ComboDictionaryItem<BLBaseGUID>(gameTypeId, GetGameName(game)));              
                }

                gameTypesByCategoriesDict.Add(categoryGames.Key, catGameTypes.Values.ToList());
            }

            return gameTypesByCategoriesDict;
        }

        /// <summary>
        /// The default label is the caption; an override changes how the game-type items from
        /// GetGameTypesByCategoriesDictionary read.
        /// </summary>
        protected virtual string GetGameName(BLBaseGame game)
        {
            return game.Caption;
        }
        
        public IReadOnlyDictionary<BLBaseGUID, string> GetCategoriesByGames(IReadOnlyList<BLBaseGame> games)
        {
            // Does not call OrderGames; only the set of category ids matters here, each mapped to
            // its name.
            return GetGamesCategories(games).Keys.ToDictionary((categoryId) => { return categoryId; 
                }, (categoryId) => { return gamesConfig.GameFilterCategories[categoryId].Name; });
        }

        /// <summary>
        /// Returns the input unchanged by default; an override can reorder it, which sets the game
        /// order inside each caption-keyed group.
        /// </summary>
        public virtual IReadOnlyList<BLBaseGame> OrderGames(IReadOnlyList<BLBaseGame> games)
        {
            return games;
        }

        public BLBaseGUID[] GetSelectedGameIds(GroupedMultiSelector<string, string> games,
            MultiSelector<BLBaseGUID, string> walletsSelector)
        {
            // Returns null rather than an array when every game is selected, so callers must tell
            // that apart from an empty array.
            if(games.IsSelectedAll())
                return null;

            // Games are matched by caption, so every game in GamesDictionary whose caption is
            // selected is included; several games sharing one caption all contribute their Guids.
            IEnumerable<BLBaseGame> selectedGames = from gameDictItem in gamesConfig.GamesDictionary 
                where games.SelectedItems.Contains(gameDictItem.Value.Caption)
                select gameDictItem.Value;

            // The wallet filter applies only when not all wallets are selected, and it keeps the
            // games whose Wallet is among SelectedIds.
            if(!walletsSelector.IsSelectedAll())
                selectedGames = from selectedGame in selectedGames 
                                where walletsSelector.SelectedIds.Contains(selectedGame.Wallet) select selectedGame;

            // The queries are lazy and are evaluated only here; if nothing matches, the result is
            // an empty array.
            return (from game in selectedGames select game.Guid).ToArray();
        }
    }
}
