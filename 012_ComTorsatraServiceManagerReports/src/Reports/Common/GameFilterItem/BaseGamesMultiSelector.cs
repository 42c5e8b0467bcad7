/*
 * A string-id game filter that builds its groups from a games service. The service constructor
 * runs Init, which groups the games of the session's game wallets by the categories from
 * GetGameCategories, and then selects everything. Subclasses can override the categories service
 * and the category list; the default list is empty. GetGameNames combines the selection with
 * optional wallet ids. Because Init calls virtual methods from the constructor, overrides run
 * before the derived constructor body.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem
{
    internal abstract class BaseGamesMultiSelector : BaseGameFilter<string>
    {
        private BaseGamesService gamesService;

        protected BaseGamesMultiSelector()
        {
        }

        protected BaseGamesMultiSelector(BaseGamesService gamesService, IServer server) : base(server)
        {
            this.gamesService = gamesService;

            Init();
            SelectAll();
        }

        protected virtual GameCategoriesService GetGameCategoriesService() =>
            new GameCategoriesService(GamesConfig);

        protected virtual IReadOnlyList<BLBaseGUID> GetGameCategories() => new BLBaseGUID[0];

        private void Init()
        {
            GameCategoriesService cs = GetGameCategoriesService();
            var groupedGamesService = new GroupedGamesService(gamesService, cs);
            IReadOnlyList<BLBaseGUID> gameCategories = GetGameCategories();
            this.gameCategoriesDictionary =
                groupedGamesService.GetGroupedGames(GamesWallets, gameCategories)
                    .ToDictionary(pair => pair.Key, pair => pair.Value.ToList());
        }

        /// <summary>
        /// An empty selection and null or empty walletIds are each read as "all". For example,
        /// walletIds [w1] with selection ["A", "B"] returns only the games in w1 named A or B. With
        /// both empty, it returns names from every game wallet.
        /// </summary>
        public IReadOnlyList<string> GetGameNames(IReadOnlyList<BLBaseGUID> walletIds = null)
        {
            IReadOnlyList<string> selectedGameNames = GetSelectedIds();
            bool allWallets = walletIds == null || !walletIds.Any();
            bool allGamesSelected = !selectedGameNames.Any();
            
            if (allWallets && allGamesSelected)
            {
                return gamesService.GetGameNamesList(GamesWallets).ToList();
            }

            if (allWallets)
            {
                return selectedGameNames;
            }

            if (allGamesSelected)
            {
                return gamesService.GetGameNamesList(walletIds);
            }
            
            return gamesService.GetGames(walletIds).Where(game => selectedGameNames.Contains(game.Name)).Select(game => game.Name).ToList();
        }

        /// <summary>
        /// Also passes gamesService so the clone can answer GetGameNames.
        /// </summary>
        protected override void CopyTo(BaseGameFilter<string> filter)
        {
            base.CopyTo(filter);
            ((BaseGamesMultiSelector) filter).gamesService = gamesService;
        }
    }
}
