/*
 * Holds the editor state for one language's banner: a header, an HTML description and an image
 * URL. Init decides which of the three fields the block type enables, and those flags gate what
 * SetQuickSeatBanner loads, what Save emits and whether the image is validated. Description and
 * URL live in child view models. Their changes come back through the TextChanged event and a
 * messenger message, and every change recomputes IsFilled. Init has to run before
 * SetQuickSeatBanner or Save, because all flags start false.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.ImageLoader.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Config;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Html;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Mvvm;

#nullable enable
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Banner.View
{
    internal class QuickSeatBannerViewModel : LocalizedContentViewModel, ICopyState<QuickSeatBannerViewModel>
    {
        private string? header;
        private bool headerAvailable;
        
        private bool descriptionAvailable;


        private bool bannerAvailable;
        
        
        public QuickSeatBannerViewModel(HtmlTextViewModel htmlTextViewModel, IMessenger messenger)
        {
            LoadImageViewModel = new LoadImageViewModel(messenger);
            // The LoadImageViewModel instance is also the messenger token, so only URL-change
            // messages sent with that token reach this handler.
            messenger.Register<SourceUrlChangedMessage>(this, LoadImageViewModel, OnSourceUrlChanged);

            DescriptionViewModel = htmlTextViewModel;
            // Description edits happen in the HTML editor, so this event is how typing there
            // updates IsFilled.
            DescriptionViewModel.TextChanged += OnTextChanged;
        }


        public LoadImageViewModel LoadImageViewModel { get; }
        public HtmlTextViewModel DescriptionViewModel { get; }


        public string? Header
        {
            get => header;
            set
            {
                // IsFilled is recomputed only when SetPropertyValue returns true.
                if (SetPropertyValue(ref header, value))
                {
                    SetIsFilled();

                }
            }
        }
        
        private void OnSourceUrlChanged(SourceUrlChangedMessage message)
        {
            SetIsFilled();
        }

        

        public bool HeaderAvailable
        {
            get => headerAvailable;
            private set => SetPropertyValue(ref headerAvailable, value);
        }


        /// <summary>
        /// Stores no text of its own and reads and writes the HTML editor's text directly.
        /// </summary>
        protected string? Description
        {
            get => DescriptionViewModel.TextWithHtmlEditorMode;
            private set => DescriptionViewModel.TextWithHtmlEditorMode = value;
        }
        
        public bool DescriptionAvailable
        {
            get => descriptionAvailable;
            private set => SetPropertyValue(ref descriptionAvailable, value);
        }
        
        
        public bool BannerAvailable
        {
            get => bannerAvailable;
            private set => SetPropertyValue(ref bannerAvailable, value);
        }


        /// <summary>
        /// Passes through to the image loader; the setter here assigns directly, while
        /// SetQuickSeatBanner goes through SetSourceUrl.
        /// </summary>
        protected string? SourceUrl
        {
            get => LoadImageViewModel.SourceUrl;
            private set => LoadImageViewModel.SourceUrl = value;
        }

        
        private void SetIsFilled()
        {
            // A field that is turned off is ignored, so IsFilled is true as soon as any
            // turned-on field has text. For example, with the header off, the result is false
            // when every field is empty.
            IsFilled = IsStringFilled(Header, HeaderAvailable) || IsStringFilled(Description, DescriptionAvailable) || IsStringFilled(LoadImageViewModel.SourceUrl, BannerAvailable);
        }


        private void OnTextChanged(string? text)
        {
            SetIsFilled();
        }
        
        public virtual void Init(
            QuickSeatInitData quickSeatInitData,
            QuickSeatBlockType quickSeatBlockType)
        {
            // The image loader gets the server URL first, before any source URL can be set on it.
            LoadImageViewModel.Init(quickSeatInitData.ServerUrl);
            

            // The block type selects its config; a field counts as available only if its enum
            // value is in EnabledFields.
            IReadOnlyList<QuickSeatBlockField> enabledFields =
                quickSeatInitData.QuickSeatCategoryConfig.GetQuickSeatBlockConfig(quickSeatBlockType).EnabledFields;
            
            HeaderAvailable = enabledFields.Contains(QuickSeatBlockField.Header);
            DescriptionAvailable = enabledFields.Contains(QuickSeatBlockField.Description);
            BannerAvailable = enabledFields.Contains(QuickSeatBlockField.Banner);
        }
        
        
        /// <summary>
        /// A field that is turned off is cleared to null. For example, with Description off, a
        /// banner with description "x" leaves Description null here.
        /// </summary>
        public virtual void SetQuickSeatBanner(QuickSeatBanner quickSeatBanner)
        {
            Header = GetAvailableValue(quickSeatBanner.Header, HeaderAvailable);
            Description = GetAvailableValue(quickSeatBanner.Description, DescriptionAvailable);

            // The URL is not cleared when the banner field is off; the loader keeps whatever it
            // had.
            if (BannerAvailable)
            {
                LoadImageViewModel.SetSourceUrl(quickSeatBanner.Url);
            }
        }
        
        
        /// <summary>
        /// Copies all three values whatever the availability flags are.
        /// </summary>
        public virtual void CopyState(QuickSeatBannerViewModel quickSeatBannerViewModel)
        {
            Header = quickSeatBannerViewModel.Header;
            Description = quickSeatBannerViewModel.Description;
            SourceUrl = quickSeatBannerViewModel.SourceUrl;
        }

        
        /// <summary>
        /// Fields that are off are saved as null, so a disabled field never carries stale text into
        /// the model.
        /// </summary>
        public virtual QuickSeatBanner Save()
        {
            return new QuickSeatBanner(LanguageCode, GetAvailableValue(SourceUrl, BannerAvailable))
            {
                Header = GetAvailableValue(Header, HeaderAvailable), 
                Description = GetAvailableValue(Description, DescriptionAvailable)
            };
        }

        
        /// <summary>
        /// Returns value unchanged when available is true, otherwise null.
        /// </summary>
        protected static T? GetAvailableValue<T>(T value, bool available) where T : class
        {
            if (!available)
            {
                return null;
            }

            return value;
        }
        
        
        private static bool IsStringFilled(string? value, bool available)
        {
            return available && !string.IsNullOrWhiteSpace(value);
        }
        
        
        public override void SetCanValidate(bool canValidate)
        {
            base.SetCanValidate(canValidate);
            
            // Image validation is on only when the banner field exists and validation is
            // requested; for example, canValidate true with Banner off turns it off.
            LoadImageViewModel.SetCanValidate(BannerAvailable && canValidate);
        }

        protected override IEnumerable<UIComponents.WPF.Validation.ValidationError> GetSummaryValidationErrors()
        {
            // The only summary entry from this class is for the image URL.
            yield return GetSummaryValidationError("Image URL");
        }
    }
}
