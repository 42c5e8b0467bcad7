/*
 * Extends the banner editor with an internal-link picker for direct-link blocks. Each override
 * calls the base first, then handles the link, so the field flags from Init are in place before
 * the link picker is set up. SetQuickSeatBanner and CopyState cast their arguments to the
 * direct-link types and throw InvalidCastException for the plain ones. Save builds a
 * DirectLinkQuickSeatBanner with the selected link, and validation adds a link entry ahead of the
 * base's image entry.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Banner;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Banner.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Html;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;

#nullable enable
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.DirectLink.Banner.View
{
    internal class DirectLinkQuickSeatBannerViewModel : QuickSeatBannerViewModel
    {
        public DirectLinkQuickSeatBannerViewModel(
            InternalLinksSelectionViewModel internalLinksSelectionViewModel,
            HtmlTextViewModel htmlTextViewModel,
            IMessenger messenger) : base(htmlTextViewModel, messenger)
        {
            InternalLinksSelectionViewModel = internalLinksSelectionViewModel;
        }
        
        
        public InternalLinksSelectionViewModel InternalLinksSelectionViewModel { get; }
        
           
        public override void Init(
            QuickSeatInitData quickSeatInitData,
            QuickSeatBlockType quickSeatBlockType)
        {
            base.Init(quickSeatInitData, quickSeatBlockType);
            // The picker gets the link types from the same init data that sets the field flags.
            InternalLinksSelectionViewModel.Init(quickSeatInitData.LinkTypes);
        }

        
        public override void SetQuickSeatBanner(QuickSeatBanner quickSeatBanner)
        {
            base.SetQuickSeatBanner(quickSeatBanner);
            InternalLink? internalLink = ((DirectLinkQuickSeatBanner)quickSeatBanner).InternalLink;

            // A banner with no link leaves the picker's current selection unchanged.
            if (internalLink != null)
            {
                InternalLinksSelectionViewModel.SetInternalLink(internalLink);
            }
        }

        
        public override void CopyState(QuickSeatBannerViewModel quickSeatBannerViewModel)
        {
            base.CopyState(quickSeatBannerViewModel);
            // The source must be a direct-link editor as well; content view models pair editors of
            // the same factory type.
            DirectLinkQuickSeatBannerViewModel directLinkQuickSeatBannerViewModel = (DirectLinkQuickSeatBannerViewModel)quickSeatBannerViewModel;
            InternalLinksSelectionViewModel.CopyState(directLinkQuickSeatBannerViewModel.InternalLinksSelectionViewModel);
        }


        public override QuickSeatBanner Save()
        {
            // The link comes from the currently selected entry in the picker.
            InternalLink? internalLink = InternalLinksSelectionViewModel.SelectedInternalLinkViewModel.GetLink();

            // The URL is passed as SourceUrl is, without the BannerAvailable check used for header
            // and description.
            return new DirectLinkQuickSeatBanner(LanguageCode, SourceUrl!)
            {
                Header = GetAvailableValue(Header, HeaderAvailable), 
                Description = GetAvailableValue(Description, DescriptionAvailable), 
                InternalLink = internalLink
            };
        }
        
        
        public override void SetCanValidate(bool canValidate)
        {
            base.SetCanValidate(canValidate);
            
            // Link validation follows canValidate alone, with no field flag involved.
            InternalLinksSelectionViewModel.SetCanValidate(canValidate);
        }

        
        protected override IEnumerable<ValidationError> GetSummaryValidationErrors()
        {
            // The order is "Banner link" first, then the base entries ("Image URL").
            var validationErrors = new List<ValidationError>
            {
                GetSummaryValidationError("Banner link"),
            };
            
            validationErrors.AddRange(base.GetSummaryValidationErrors());
            
            return validationErrors;
        }
    }
}
