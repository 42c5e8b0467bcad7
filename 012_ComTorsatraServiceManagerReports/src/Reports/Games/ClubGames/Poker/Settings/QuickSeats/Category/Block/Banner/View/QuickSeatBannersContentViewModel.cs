/*
 * Manages the per-language set of banner editors for one quick-seat block. Init creates one child
 * view model per language through the overridable factory, then initialises each child for the
 * block type. Banners flow in through SetBanners and out through GetBanners, which saves only the
 * filled children. CopyState matches children to the source's children by language code and then
 * re-sorts them.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Html;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Mvvm;

#nullable enable
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Banner.View
{
    internal class QuickSeatBannersContentViewModel : ContentViewModel<QuickSeatBannerViewModel>, ICopyState<QuickSeatBannersContentViewModel>
    {
        public QuickSeatBannersContentViewModel(
            IMessenger messenger)
        {
            // All children created by the factory share this one messenger.
            Messenger = messenger;
        }
        
        
        protected IMessenger Messenger { get; }
        
        
        protected override QuickSeatBannerViewModel CreateLocalizedContentViewModel()
        {
            // Each language gets its own HTML editor instance, so descriptions are kept apart per
            // language.
            return new QuickSeatBannerViewModel(new HtmlTextViewModel(), Messenger);
        }
        
        
        public void Init(
            QuickSeatInitData quickSeatInitData,
            QuickSeatBlockType quickSeatBlockType)
        {
            // Children exist only after this call, so the loop below must come after it.
            AddLocalizedContent(quickSeatInitData.Languages, quickSeatInitData.DefaultLanguageCode);

            foreach (QuickSeatBannerViewModel quickSeatBannerViewModel in LocalizedContentViewModels)
            {
                quickSeatBannerViewModel.Init(quickSeatInitData, quickSeatBlockType);
            }
        }
        
        
        public void SetBanners(IReadOnlyList<QuickSeatBanner> banners)
        {
            // SetContent pairs models with children and calls SetBanner for each pair.
            SetContent(banners, SetBanner);
        }


        private static void SetBanner(QuickSeatBannerViewModel quickSeatBannerViewModel, QuickSeatBanner quickSeatBanner)
        {
            quickSeatBannerViewModel.SetQuickSeatBanner(quickSeatBanner);
        }


        public IReadOnlyList<QuickSeatBanner> GetBanners()
        {
            // Languages whose editors are not filled produce no banner at all.
            return GetFilledLocalizedContentViewModels()
                .Select(bannerViewModel => bannerViewModel.Save()).ToList();
        }


        public void CopyState(QuickSeatBannersContentViewModel quickSeatBannersContentViewModel)
        {
            // ToDictionary throws if the source has two children with the same language code.
            Dictionary<LanguageCode, QuickSeatBannerViewModel> bannerViewModelByLanguageCode =
                quickSeatBannersContentViewModel.LocalizedContentViewModels
                    .ToDictionary(quickSeatBannerViewModel => quickSeatBannerViewModel.LanguageCode, quickSeatBannerViewModel => quickSeatBannerViewModel);
            
            foreach (QuickSeatBannerViewModel quickSeatBannerViewModel in LocalizedContentViewModels)
            {
                // The indexer throws KeyNotFoundException if the source has no child for one of
                // this object's languages.
                quickSeatBannerViewModel.CopyState(bannerViewModelByLanguageCode[quickSeatBannerViewModel.LanguageCode]);
            }
            
            SortContentViewModels();
        }
    }
}
