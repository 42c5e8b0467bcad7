/*
 * Editing view model for oriented banner news. It creates one localized child per language and
 * wraps their collected entries in an OrientedBannerNewsContent. Every child receives the same
 * messenger this parent holds, and the parent subscribes to CopyToAllLanguagesMessage. When a
 * child asks, its two URLs are pushed into every other child this parent owns.
 */
using System.Linq;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.OrientedBanner.View
{
    internal class OrientedBannerNewsContentViewModel : NewsContentViewModel<OrientedBannerNewsLocalizedContentViewModel, LocalizedOrientedBannerNewsContent>
    {
        private readonly IMessenger messenger;

        public OrientedBannerNewsContentViewModel(IMessenger messenger)
        {
            this.messenger = messenger;
            messenger.Register<CopyToAllLanguagesMessage>(this, OnCopyToAllLanguagesMessage);
        }

        public override string Caption => "Banner (oriented)";
        
        protected override OrientedBannerNewsLocalizedContentViewModel CreateLocalizedContentViewModel()
        {
            return new OrientedBannerNewsLocalizedContentViewModel(messenger);
        }

        protected override NewsContentFormat GetNewsContentFormat()
        {
            return NewsContentFormat.OrientedBanner;
        }

        public override INewsContent<LocalizedContent> GetContent()
        {
            return new OrientedBannerNewsContent(GetLocalizedContent());
        }
        
        private void OnCopyToAllLanguagesMessage(CopyToAllLanguagesMessage message)
        {
            var orientedBannerNewsLocalizedContentViewModel = message.OrientedBannerNewsLocalizedContentViewModel;

            // This limits copying to messages whose source is one of this view model's own
            // children; any other sender is ignored.
            if (!LocalizedContentViewModels.Contains(orientedBannerNewsLocalizedContentViewModel))
            {
                return;
            }
            
            foreach (var contentViewModel in LocalizedContentViewModels)
            {
                // The source itself is skipped so that its state is not copied onto itself.
                if (contentViewModel != orientedBannerNewsLocalizedContentViewModel)
                {
                    contentViewModel.CopyState(orientedBannerNewsLocalizedContentViewModel);
                }
            }
        }
    }
}
