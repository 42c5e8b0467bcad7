/*
 * Editor view model for banner news that holds one BannerNewsLocalizedContentViewModel per
 * language through the NewsContentViewModel base. Each language view model it creates shares this
 * editor's messenger and gets its own links selector built from the shared factory. When a
 * language view model broadcasts CopyToAllLanguagesMessage, the handler copies that entry's state
 * into every other language entry this editor owns.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.View;
using DevExpress.Mvvm;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.Banner.View
{
    internal class BannerNewsContentViewModel : NewsContentViewModel<BannerNewsLocalizedContentViewModel,
        LocalizedBannerNewsContent>
    {
        private readonly IMessenger messenger;
        private readonly InternalLinkViewModelFactory internalLinkViewModelFactory;

        public BannerNewsContentViewModel(InternalLinkViewModelFactory internalLinkViewModelFactory, IMessenger messenger)
        {
            this.internalLinkViewModelFactory = internalLinkViewModelFactory;
            this.messenger = messenger;
            // Registration is per instance, so every banner editor on the same messenger receives
            // every copy request.
            messenger.Register<CopyToAllLanguagesMessage>(this, OnCopyToAllLanguagesMessage);
        }

        public override string Caption => "Banner";

        protected override BannerNewsLocalizedContentViewModel CreateLocalizedContentViewModel()
        {
            return new BannerNewsLocalizedContentViewModel(
                new InternalLinksSelectionViewModel(internalLinkViewModelFactory), messenger);
        }

        protected override NewsContentFormat GetNewsContentFormat()
        {
            return NewsContentFormat.Banner;
        }

        public override INewsContent<LocalizedContent> GetContent()
        {
            return new BannerNewsContent(GetLocalizedContent());
        }

        private void OnCopyToAllLanguagesMessage(CopyToAllLanguagesMessage message)
        {
            BannerNewsLocalizedContentViewModel copiedContent = message.BannerNewsLocalizedContentViewModel;

            // A request coming from another editor's entry is ignored here, so only the editor
            // that owns the sender copies anything.
            if (!LocalizedContentViewModels.Contains(copiedContent))
            {
                return;
            }

            foreach (BannerNewsLocalizedContentViewModel bannerContentViewModel in LocalizedContentViewModels)
            {
                // The comparison is by reference, and it skips the source entry so the entry is
                // not copied onto itself.
                if (bannerContentViewModel == copiedContent)
                {
                    continue;
                }

                bannerContentViewModel.CopyState(copiedContent);
            }
        }
    }
}
