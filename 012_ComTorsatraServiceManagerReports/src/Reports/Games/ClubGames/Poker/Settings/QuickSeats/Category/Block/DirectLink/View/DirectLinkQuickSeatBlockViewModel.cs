/*
 * A quick-seat block view model whose banners carry a direct link, plus the factory that creates
 * it. The factory offers one menu entry and builds the view model with a new direct-link content
 * view model and a new access-rule view model. Init labels the block after the base setup. SetData
 * feeds the same data to the base and to the content view model. CreateQuickSeatBlock copies the
 * current banners into a DirectLinkQuickSeatBlock.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.DirectLink.Banner.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using DevExpress.Mvvm;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.DirectLink.View
{
    internal class DirectLinkQuickSeatBlockViewModel : Block.View.QuickSeatBlockViewModel
    {
        /// <summary>
        /// Serves as both the block description and the factory's menu text, so the two labels
        /// always match.
        /// </summary>
        public const string BANNER_WITH_DIRECT_LINK = "Banner with direct link";

        public DirectLinkQuickSeatBlockViewModel(DirectLinkQuickSeatBlocksContentViewModel directLinkQuickSeatBlocksContentViewModel,
            AccessRuleSingleSelectionViewModel playersFilterViewModel,
            IMessenger messenger
            ) : base(directLinkQuickSeatBlocksContentViewModel, playersFilterViewModel, messenger)
        {

        }

        public override void Init(QuickSeatBlockType quickSeatBlockType, QuickSeatInitData quickSeatInitData)
        {
            base.Init(quickSeatBlockType, quickSeatInitData);
            // Set after base.Init, so this label replaces any description the base assigns.
            QuickSeatBlockDescription = BANNER_WITH_DIRECT_LINK;
        }

        public override void SetData(QuickSeatBlocksData quickSeatBlocksData)
        {
            base.SetData(quickSeatBlocksData);
            ((DirectLinkQuickSeatBlocksContentViewModel)BannersContentViewModel).SetData(quickSeatBlocksData);
        }

        /// <summary>
        /// Cast throws InvalidCastException if any banner is not a DirectLinkQuickSeatBanner, and
        /// ToList puts the banners into a new list for the block.
        /// </summary>
        protected override QuickSeatBlock CreateQuickSeatBlock()
            => new DirectLinkQuickSeatBlock(BlockId, Name, Status, BannersContentViewModel.GetBanners().Cast<DirectLink.Banner.DirectLinkQuickSeatBanner>().ToList());
    }

    internal class DirectLinkQuickSeatUiTypeViewFactory : Block.View.QuickSeatUiTypeViewFactory
    {
        private readonly InternalLinkViewModelFactory internalLinkViewModelFactory;
        private readonly IMessenger messenger;

        public DirectLinkQuickSeatUiTypeViewFactory(InternalLinkViewModelFactory internalLinkViewModelFactory,
            PlayerAccessRuleNavigationService playerAccessRuleNavigationService,
            IMessenger messenger) : base(playerAccessRuleNavigationService)
        {
            this.internalLinkViewModelFactory = internalLinkViewModelFactory;
            this.messenger = messenger;
        }

        /// <summary>
        /// quickSeatInitData is ignored; the menu always holds exactly one DirectLink entry.
        /// </summary>
        public override IReadOnlyList<(QuickSeatBlockType, string)> GetMenuItems(QuickSeatInitData quickSeatInitData)
            => new[] {
                (QuickSeatBlockType.DirectLink, DirectLinkQuickSeatBlockViewModel.BANNER_WITH_DIRECT_LINK)
            };

        /// <summary>
        /// The block type is ignored. Each call creates a new content view model and a new
        /// access-rule view model, while the messenger is shared.
        /// </summary>
        public override Block.View.QuickSeatBlockViewModel CreateQuickSeatBlockViewModel(QuickSeatBlockType quickSeatBlockType)
            => new DirectLinkQuickSeatBlockViewModel(new DirectLinkQuickSeatBlocksContentViewModel(internalLinkViewModelFactory, messenger),
                CreateAccessRuleViewModel(), messenger);
    }
}
