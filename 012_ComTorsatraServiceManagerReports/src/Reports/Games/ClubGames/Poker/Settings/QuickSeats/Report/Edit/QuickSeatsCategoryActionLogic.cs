/*
 * Builds the services and view factory a quick seat category editor window needs, then opens that
 * window to edit or clone one block. Each public entry first loads init data for the category and
 * uses its block UI types to build the block list view model. It then shows a new window and calls
 * Edit or Clone on the returned view model with the same init data. One Messenger instance is
 * shared by the view factory and the block list view model, so the views it creates and the list
 * talk through it.
 */
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Report.Edit
{
    internal class QuickSeatsCategoryActionLogic
    {
        private readonly QuickSeatCategoryService quickSeatCategoryService;
        private readonly QuickSeatCategoryInitService quickSeatCategoryInitService;
        private readonly Messenger messenger;
        private readonly DialogService dialogService;
        private readonly QuickSeatViewsFactory quickSeatViewsFactory;

        /// <summary>
        /// Every repository and data service is built against the same server, so the editor reads
        /// and writes one connection's data.
        /// </summary>
        public QuickSeatsCategoryActionLogic(IServer server)
        {
            quickSeatCategoryService = new QuickSeatCategoryService(
                new QuickSeatRepository(server),
                new UsedTagsRepository(server),
                new AccessRuleRepository(server),
                new InternalLinksDataService(server),
                new SessionContext(server));

            quickSeatCategoryInitService = new QuickSeatCategoryInitService(server);
            messenger = new Messenger();
            dialogService = new DialogService();

            quickSeatViewsFactory = new QuickSeatViewsFactory(server, messenger);
        }

        private QuickSeatsCategoryViewModel Show(QuickSeatInitData quickSeatInitData)
        {
            QuickSeatBlocksListViewModel quickSeatBlocksListViewModel = new QuickSeatBlocksListViewModel(
                quickSeatViewsFactory.CreateQuickSeatUiTypeViewFactories(quickSeatInitData.QuickSeatBlockUiTypes),
                messenger);

            QuickSeatsCategoryViewModel quickSeatsCategoryViewModel = new QuickSeatsCategoryViewModel(
                quickSeatCategoryService, quickSeatBlocksListViewModel, dialogService);

            QuickSeatsCategoryWindow quickSeatsCategoryWindow = new QuickSeatsCategoryWindow(quickSeatsCategoryViewModel);

            // The view model is returned after Show so the caller can start Edit or Clone on the
            // window that was just opened.
            quickSeatsCategoryWindow.Show();

            return quickSeatsCategoryViewModel;
        }

        public void Edit(BLBaseGUID quickSeatBlockId, BLBaseGUID categoryId)
        {
            // Init data is fetched once and reused both to build the view and for Edit, so both
            // see the same block UI types.
            QuickSeatInitData quickSeatInitData = quickSeatCategoryInitService.GetQuickSeatInitData(categoryId);

            Show(quickSeatInitData)
                .Edit(quickSeatBlockId, categoryId, quickSeatInitData);
        }

        public void Clone(BLBaseGUID quickSeatBlockId, BLBaseGUID categoryId)
        {
            QuickSeatInitData quickSeatInitData = quickSeatCategoryInitService.GetQuickSeatInitData(categoryId);

            Show(quickSeatInitData)
                .Clone(quickSeatBlockId, categoryId, quickSeatInitData);
        }
    }
}
