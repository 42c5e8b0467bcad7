/*
 * Editor view model for a list block. CreateQuickSeatBlock builds a new block from the current id,
 * name, type, status and banners. The filter view model then writes its state into that block's
 * filter.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Banner.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.List.View
{
    internal class QuickSeatListBlockViewModel : QuickSeatFilterBlockViewModel
    {
        public QuickSeatListBlockViewModel(QuickSeatBannersContentViewModel quickSeatBannersContentViewModel,
            IQuickSeatBlockFilterViewModel filterViewModel,
            AccessRuleSingleSelectionViewModel playersFilterViewModel,
            IMessenger messenger)
            : base(quickSeatBannersContentViewModel, filterViewModel, playersFilterViewModel, messenger)
        {
        }

        protected override QuickSeatBlock CreateQuickSeatBlock()
        {
            // Throws ArgumentOutOfRangeException when QuickSeatBlockType is not a table-list or
            // tournament-list type.
            var block = new QuickSeatListBlock(BlockId, Name, QuickSeatBlockType, Status, BannersContentViewModel.GetBanners());
            
            // Save runs after construction because the block creates its own filter from the block
            // type, and the filter view model fills that instance.
            FilterViewModel.Save(block.Filter);
            
            return block;
        }
    }
}
