/*
 * Block view model that adds a filter view model to the base block. Each override runs the base
 * step first and then passes the same data on to FilterViewModel. Init, data loading, defaults,
 * loading a block and copying state therefore reach both parts in the same order.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Banner.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.View;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.View
{
    internal abstract class QuickSeatFilterBlockViewModel : QuickSeatBlockViewModel
    {
        private IQuickSeatBlockFilterViewModel filterViewModel;

        protected QuickSeatFilterBlockViewModel(QuickSeatBannersContentViewModel quickSeatBannersContentViewModel, IQuickSeatBlockFilterViewModel filterViewModel, AccessRuleSingleSelectionViewModel playersFilterViewModel, IMessenger messenger)
            : base(quickSeatBannersContentViewModel, playersFilterViewModel, messenger)
        {
            this.filterViewModel = filterViewModel;
        }

        public IQuickSeatBlockFilterViewModel FilterViewModel { get => filterViewModel; set => SetPropertyValue(ref filterViewModel, value); }

        /// <summary>
        /// The description and the filter's block type use the QuickSeatBlockType property as read
        /// after base.Init; the filter gets its block type before its own Init runs.
        /// </summary>
        public override void Init(QuickSeatBlockType quickSeatBlockType, QuickSeatInitData quickSeatInitData)
        {
            base.Init(quickSeatBlockType, quickSeatInitData);

            QuickSeatBlockDescription = quickSeatInitData.QuickSeatBlockTypes[QuickSeatBlockType];
            FilterViewModel.QuickSeatBlockType = QuickSeatBlockType;
            FilterViewModel.Init(quickSeatInitData);
        }

        public override void SetData(QuickSeatBlocksData quickSeatBlocksData)
        {
            base.SetData(quickSeatBlocksData);

            FilterViewModel.SetData(quickSeatBlocksData.Tags);
        }

        public override void SetDefault()
        {
            base.SetDefault();

            FilterViewModel.SetDefault();
        }


        /// <summary>
        /// The block must be a QuickSeatFilterBlock, otherwise the cast throws
        /// InvalidCastException; its filter is then loaded into the filter view model.
        /// </summary>
        public override void SetQuickSeatBlock(QuickSeatBlock quickSeatBlock)
        {
            base.SetQuickSeatBlock(quickSeatBlock);

            var quickSeatFilterBlock = (QuickSeatFilterBlock)quickSeatBlock;
            FilterViewModel.SetQuickSeatBlockFilter(quickSeatFilterBlock.Filter);
        }


        /// <summary>
        /// The source must also be a QuickSeatFilterBlockViewModel; its filter view model's state
        /// is copied into this one's, and the reference is not shared.
        /// </summary>
        public override void CopyState(QuickSeatBlockViewModel quickSeatBlockViewModel)
        {
            base.CopyState(quickSeatBlockViewModel);

            var filterQuickSeatBlockViewModel = (QuickSeatFilterBlockViewModel)quickSeatBlockViewModel;
            FilterViewModel.CopyState(filterQuickSeatBlockViewModel.FilterViewModel);
        }
    }
}
