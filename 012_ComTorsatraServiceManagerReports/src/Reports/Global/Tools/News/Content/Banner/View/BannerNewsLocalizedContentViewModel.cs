/*
 * Edits one language's banner, made of an image source URL held by LoadImageViewModel and an
 * internal link held by InternalLinksSelectionViewModel. The URL is stored only in
 * LoadImageViewModel, and the private SourceUrl property forwards to it. IsFilled follows the
 * SourceUrlChangedMessage sent for this entry's image loader. The copy command sends
 * CopyToAllLanguagesMessage, which lets the parent BannerNewsContentViewModel push this entry's
 * state to the other languages. Init passes the link types and the bean's server URL down to the
 * two child view models.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.ImageLoader.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Mvvm;
using System.Collections.Generic;
using System.Windows.Input;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.Banner.View
{
    internal class BannerNewsLocalizedContentViewModel : NewsLocalizedContentViewModel<LocalizedBannerNewsContent>,
        ICopyState<BannerNewsLocalizedContentViewModel>
    {
        private readonly IMessenger messenger;

        public BannerNewsLocalizedContentViewModel(InternalLinksSelectionViewModel internalLinksSelectionViewModel,
             IMessenger messenger)
        {
            this.messenger = messenger;
            InternalLinksSelectionViewModel = internalLinksSelectionViewModel;
            LoadImageViewModel = new LoadImageViewModel(messenger);
            // Passing LoadImageViewModel as the token limits this handler to URL changes sent with
            // that token, so each language reacts only to its own image loader.
            messenger.Register<SourceUrlChangedMessage>(this, LoadImageViewModel, OnSourceUrlChanged);
            CopyToAllLanguagesCommand = new DelegateCommand(CopyToAllLanguages);
        }

        public InternalLinksSelectionViewModel InternalLinksSelectionViewModel { get; }

        public LoadImageViewModel LoadImageViewModel { get; }
        
        public ICommand CopyToAllLanguagesCommand { get; }

        /// <summary>
        /// The property is private, yet CopyState can still read it from another instance of the
        /// same class.
        /// </summary>
        private string SourceUrl
        {
            get => LoadImageViewModel.SourceUrl;
            set => LoadImageViewModel.SourceUrl = value;
        }

        public override void Init(NewsBean bean, IReadOnlyCollection<InternalLinkType> linkTypes)
        {
            InternalLinksSelectionViewModel.Init(linkTypes);
            LoadImageViewModel.Init(bean.ServerUrl);
        }

        private void CopyToAllLanguages()
        {
            messenger.Send(new CopyToAllLanguagesMessage(this));
        }

        private void OnSourceUrlChanged(SourceUrlChangedMessage message)
        {
            // A whitespace-only URL counts as not filled, the same rule LocalizedBannerNewsContent
            // enforces when the entry is built.
            IsFilled = !string.IsNullOrWhiteSpace(message.SourceUrl);
        }

        public void CopyState(BannerNewsLocalizedContentViewModel bannerNewsLocalizedContentViewModel)
        {
            // The URL goes in through the forwarding setter and the link through the selector's
            // own CopyState. This entry's LanguageCode is left unchanged.
            SourceUrl = bannerNewsLocalizedContentViewModel.SourceUrl;
            InternalLinksSelectionViewModel.CopyState(bannerNewsLocalizedContentViewModel.InternalLinksSelectionViewModel);
        }

        public override void SetData(InternalLinksData internalLinksData)
        {
            InternalLinksSelectionViewModel.SetData(internalLinksData);
        }

        public override void SetLocalizedContent(LocalizedBannerNewsContent localizedNewsContent)
        {
            var link = localizedNewsContent.Link;
            // A stored entry may have no link, and in that case the selector keeps whatever it
            // currently shows.
            if (link != null)
            {
                InternalLinksSelectionViewModel.SetInternalLink(link);
            }

            LoadImageViewModel.SetSourceUrl(localizedNewsContent.SourceUrl);
        }

        public override LocalizedBannerNewsContent GetLocalizedContent()
        {
            InternalLink link = InternalLinksSelectionViewModel.SelectedInternalLinkViewModel.GetLink();
            // The entry is built with this view model's LanguageCode, so a blank URL makes the
            // constructor throw TorsatraException.
            return new LocalizedBannerNewsContent(LanguageCode, SourceUrl)
            {
                Link = link
            };
        }

        public override void SetCanValidate(bool canValidate)
        {
            // Turns validation on or off for this entry and both child view models together.
            base.SetCanValidate(canValidate);
            InternalLinksSelectionViewModel.SetCanValidate(canValidate);
            LoadImageViewModel.SetCanValidate(canValidate);
        }

        protected override IEnumerable<ValidationError> GetSummaryValidationErrors()
        {
            // Yields one summary entry per field, in the order link and then image URL.
            yield return GetSummaryValidationError("Banner link");
            yield return GetSummaryValidationError("Banner image source URL");
        }
    }

    /// <summary>
    /// Carries the entry whose state is to be copied; the parent's handler compares it by reference
    /// against its own entries.
    /// </summary>
    internal class CopyToAllLanguagesMessage
    {
        public CopyToAllLanguagesMessage(BannerNewsLocalizedContentViewModel bannerNewsLocalizedContentViewModel)
        {
            BannerNewsLocalizedContentViewModel = bannerNewsLocalizedContentViewModel;
        }

        public BannerNewsLocalizedContentViewModel BannerNewsLocalizedContentViewModel { get; }
    }
}
