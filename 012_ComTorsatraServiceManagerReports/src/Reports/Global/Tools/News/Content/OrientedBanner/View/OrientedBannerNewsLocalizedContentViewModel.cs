/*
 * Edits one language's banner, keeping its two URLs inside a vertical and a horizontal image
 * loader rather than in fields of its own. Both loaders share the messenger, and
 * SourceUrlChangedMessage is registered once per loader so that URL changes update IsFilled.
 * CopyToAllLanguagesCommand sends a message that the parent answers by calling CopyState on the
 * other languages. Init gives both loaders the server URL, SetLocalizedContent loads stored URLs
 * into them, and GetLocalizedContent reads them back into a new domain object.
 */
using System.Collections.Generic;
using System.Windows.Input;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.ImageLoader.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.OrientedBanner.View
{
    internal class OrientedBannerNewsLocalizedContentViewModel : NewsLocalizedContentViewModel<LocalizedOrientedBannerNewsContent>, ICopyState<OrientedBannerNewsLocalizedContentViewModel>
    {
        private readonly IMessenger messenger;

        public OrientedBannerNewsLocalizedContentViewModel(IMessenger messenger)
        {
            this.messenger = messenger;
            
            LoadVerticalImageViewModel = new LoadOrientedImageViewModel(messenger, true);
            // The loader is the registration token, so with the DevExpress messenger only messages
            // sent with this loader as token reach the handler.
            messenger.Register<SourceUrlChangedMessage>(this, LoadVerticalImageViewModel, OnSourceUrlChanged);     
            
            LoadHorizontalImageViewModel = new LoadOrientedImageViewModel(messenger, false);
            messenger.Register<SourceUrlChangedMessage>(this, LoadHorizontalImageViewModel, OnSourceUrlChanged);

            CopyToAllLanguagesCommand = new DelegateCommand(CopyToAllLanguages);
        }

        public LoadOrientedImageViewModel LoadHorizontalImageViewModel { get; }

        public LoadOrientedImageViewModel LoadVerticalImageViewModel { get; }

        public ICommand CopyToAllLanguagesCommand { get; }

        private string HorizontalSourceUrl
        {
            get => LoadHorizontalImageViewModel.SourceUrl;
            set => LoadHorizontalImageViewModel.SourceUrl = value;
        }

        private string VerticalSourceUrl
        {
            get => LoadVerticalImageViewModel.SourceUrl;
            set => LoadVerticalImageViewModel.SourceUrl = value;
        }
        
        private void CopyToAllLanguages()
        {
            messenger.Send(new CopyToAllLanguagesMessage(this));
        }
        
        private void OnSourceUrlChanged(SourceUrlChangedMessage message)
        {
            // Both loaders share this handler, so IsFilled reflects only the URL in the latest
            // message, from either loader.
            IsFilled = !string.IsNullOrWhiteSpace(message.SourceUrl);
        }
        
        public void CopyState(OrientedBannerNewsLocalizedContentViewModel orientedBannerNewsLocalizedContentViewModel)
        {
            // Assigns the loaders' SourceUrl properties directly, while SetLocalizedContent calls
            // SetSourceUrl, so the two paths go through different loader members.
            HorizontalSourceUrl = orientedBannerNewsLocalizedContentViewModel.HorizontalSourceUrl;
            VerticalSourceUrl = orientedBannerNewsLocalizedContentViewModel.VerticalSourceUrl;
        }

        public override void Init(NewsBean bean, IReadOnlyCollection<InternalLinkType> linkTypes)
        {
            LoadHorizontalImageViewModel.Init(bean.ServerUrl);
            LoadVerticalImageViewModel.Init(bean.ServerUrl);
        }
        
        public override void SetData(InternalLinksData internalLinksData)
        {
            
        }

        public override void SetLocalizedContent(LocalizedOrientedBannerNewsContent localizedNewsContent)
        {
            // The incoming domain object already guarantees that both URLs are non-blank.
            LoadHorizontalImageViewModel.SetSourceUrl(localizedNewsContent.HorizontalSourceUrl);
            LoadVerticalImageViewModel.SetSourceUrl(localizedNewsContent.VerticalSourceUrl);
        }
        
        public override LocalizedOrientedBannerNewsContent GetLocalizedContent()
        {
            // The domain constructor throws a TorsatraException if either loader's SourceUrl is
            // blank, so this call fails unless both images are set.
            return new LocalizedOrientedBannerNewsContent(LanguageCode, HorizontalSourceUrl, VerticalSourceUrl);
        }
        
        public override void SetCanValidate(bool canValidate)
        {
            base.SetCanValidate(canValidate);
            // The flag goes to the base first and then to both loaders, so each loader's own
            // validation switches together with this view model's.
            LoadHorizontalImageViewModel.SetCanValidate(canValidate);
            LoadVerticalImageViewModel.SetCanValidate(canValidate);
        }

        protected override IEnumerable<ValidationError> GetSummaryValidationErrors()
        {
            // Yields one summary entry per loader, vertical first. The labels state the pixel
            // sizes that LoadOrientedImageViewModel checks.
            yield return GetSummaryValidationError("Vertical image URL (720x1280 px)");
            yield return GetSummaryValidationError("Horizontal image URL (1280x720 px)");
        }
    }
}
