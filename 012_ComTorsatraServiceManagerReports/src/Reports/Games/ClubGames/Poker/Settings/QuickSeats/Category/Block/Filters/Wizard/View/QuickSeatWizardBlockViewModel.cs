/*
 * Wizard block view model whose only addition to its base is the way a block object is built from
 * the current state.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Banner.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Wizard.View
{
    internal class QuickSeatWizardBlockViewModel : QuickSeatFilterBlockViewModel
    {
        public QuickSeatWizardBlockViewModel(QuickSeatBannersContentViewModel quickSeatBannersContentViewModel, IQuickSeatBlockFilterViewModel filterViewModel, 
            AccessRuleSingleSelectionViewModel playersFilterViewModel, IMessenger messenger) 
            : base(quickSeatBannersContentViewModel, filterViewModel, playersFilterViewModel, messenger)
        {
        }

        /// <summary>
        /// Creates a wizard block from the block's id, name, type, status and current banners. It
        /// then has the filter view model write its settings into block.Filter, so the returned
        /// block carries the edited filter.
        /// </summary>
        protected override QuickSeatBlock CreateQuickSeatBlock()
        {
            var block = new QuickSeatWizardBlock(BlockId, Name, QuickSeatBlockType, Status, BannersContentViewModel.GetBanners());
            FilterViewModel.Save(block.Filter);
            return block;
        }
    }
}
