/*
 * Content view model for direct-link blocks: its factory override makes every per-language child a
 * direct-link banner editor, and SetData passes the same internal-link data to each child's link
 * picker.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Banner.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Html;
using DevExpress.Mvvm;

#nullable enable
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.DirectLink.Banner.View
{
    internal class DirectLinkQuickSeatBlocksContentViewModel : QuickSeatBannersContentViewModel
    {
        private readonly InternalLinkViewModelFactory internalLinkViewModelFactory;
        
        public DirectLinkQuickSeatBlocksContentViewModel(InternalLinkViewModelFactory internalLinkViewModelFactory, IMessenger messenger) : base(messenger)
        {
            this.internalLinkViewModelFactory = internalLinkViewModelFactory;
        }


        protected override QuickSeatBannerViewModel CreateLocalizedContentViewModel()
        {
            // All pickers share one link view model factory, but each language gets its own
            // picker.
            return new DirectLinkQuickSeatBannerViewModel(new InternalLinksSelectionViewModel(internalLinkViewModelFactory), new HtmlTextViewModel(), Messenger);
        }


        public void SetData(QuickSeatBlocksData quickSeatBlocksData)
        {
            // The Cast succeeds because the factory override above creates only direct-link
            // children.
            foreach (DirectLinkQuickSeatBannerViewModel directLinkQuickSeatBannerViewModel in LocalizedContentViewModels.Cast<DirectLinkQuickSeatBannerViewModel>())
            {
                directLinkQuickSeatBannerViewModel.InternalLinksSelectionViewModel.SetData(quickSeatBlocksData.InternalLinksData);
            }
        }
    }
}
