/*
 * Drives the dialog that edits or clones the blocks of one quick seat category. Edit and Clone
 * both call one private routine with a different list action and caption. It initialises the block
 * list, sets the caption, then loads the category asynchronously and hands the result to the list.
 * Save collects every block, refuses an empty list with an error dialog, and otherwise sends the
 * rebuilt category to the service.
 */
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.View
{
    internal class QuickSeatsCategoryViewModel: AsyncValidateSaveViewModel, ILoadViewModel
    {
        private readonly QuickSeatCategoryService quickSeatCategoryService;
        private readonly DialogService dialogService;
        private QuickSeatInitData quickSeatInitData;
        private string caption;

        public QuickSeatsCategoryViewModel(QuickSeatCategoryService quickSeatCategoryService,
                                           QuickSeatBlocksListViewModel quickSeatBlocksListViewModel,
                                           DialogService dialogService)
        {
            this.quickSeatCategoryService = quickSeatCategoryService;
            this.dialogService = dialogService;
            QuickSeatBlocksListViewModel = quickSeatBlocksListViewModel;
        }

        public QuickSeatBlocksListViewModel QuickSeatBlocksListViewModel { get; }

        public string Caption
        {
            get => caption;
            set => this.SetPropertyValue(ref caption, value, nameof(Caption));
        }

        private void Init(QuickSeatInitData quickSeatInitData)
        {
            this.quickSeatInitData = quickSeatInitData;
            QuickSeatBlocksListViewModel.Init(quickSeatInitData);
        }

        private static string GetCategoryName(QuickSeatInitData quickSeatInitData)
        {
            return quickSeatInitData.QuickSeatCategoryConfig.Name;
        }

        public void Edit(BLBaseGUID selectedBlockId, BLBaseGUID categoryId, QuickSeatInitData quickSeatInitData)
        {
            // SetQuickSeatBlocks shows the blocks and selects the given one.
            Edit(selectedBlockId, categoryId, quickSeatInitData, QuickSeatBlocksListViewModel.SetQuickSeatBlocks, "Manage quick seats");
        }

        public void Clone(BLBaseGUID selectedBlockId, BLBaseGUID categoryId, QuickSeatInitData quickSeatInitData)
        {
            // The list's Clone shows the blocks and adds a selected copy of the given one.
            Edit(selectedBlockId, categoryId, quickSeatInitData, QuickSeatBlocksListViewModel.Clone, "Clone quick seat");
        }

        private void Edit(BLBaseGUID selectedBlockId, BLBaseGUID categoryId, QuickSeatInitData quickSeatInitData, 
                          System.Action<QuickSeatCategory, BLBaseGUID> action, string caption)
        {
            // Init runs first so the menu and init data exist before the loaded blocks are built.
            Init(quickSeatInitData);
            Caption = caption;
            LoadCall(selectedBlockId, categoryId, action);
        }

        /// <summary>
        /// Because this is async void, the caller does not wait for it, and any exception is
        /// handled by the catch below rather than reaching the caller.
        /// </summary>
        private async void LoadCall(BLBaseGUID selectedBlockId, BLBaseGUID categoryId, 
                                    System.Action<QuickSeatCategory, BLBaseGUID> action)
        {
            try
            {
                var response = await quickSeatCategoryService.GetQuickSeatCategoryData(categoryId);
                // Loading ends whether or not data arrived; a failed load only disables saving and
                // leaves the list empty.
                IsLoading = false;
                if (!response.IsLoaded)
                {
                    SaveEnabled = false;
                    return;
                }

                var quickSeatBlocksData = response.Value.Item2;
                // Blocks data is stored before the action runs, because each block view model
                // reads it during creation.
                QuickSeatBlocksListViewModel.SetData(quickSeatBlocksData);
                action.Invoke(response.Value.Item1, selectedBlockId);
            }
            catch (System.Exception exception)
            {
                MessageHelper.ProcessError(exception);
            }
        }

        public void Load()
        {
            // Only sets the loading flag; LoadCall clears it once the response arrives.
            IsLoading = true;
        }

        protected override async Task Save()
        {
            // Calling ToList runs every block's Save once, in list order, before the empty check.
            var quickSeatBlocks = QuickSeatBlocksListViewModel.Items.Select(quickSeatBlockViewModel => quickSeatBlockViewModel.Save()).ToList();
            var config = quickSeatInitData.QuickSeatCategoryConfig;
            if(!quickSeatBlocks.Any())
            {
                dialogService.ShowErrorMessage(
                    $"Category '{GetCategoryName(quickSeatInitData)}' must contain at least one quick seat.\n" +
                    "If you don't need quick seats, just create one and deactivate it.");
                return;
            }

            // The category keeps the config from the init data and takes the blocks as currently
            // ordered in the list.
            var quickSeatCategory = new QuickSeatCategory(config, quickSeatBlocks);
            base.OnSave(await quickSeatCategoryService.SetQuickSeatCategory(quickSeatCategory));
        }
    }
}
