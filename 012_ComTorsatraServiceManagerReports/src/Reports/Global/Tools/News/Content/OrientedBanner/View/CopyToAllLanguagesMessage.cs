/*
 * Carries the localized banner view model whose URLs are to be copied. A localized view model
 * sends it, and the parent content view model copies that source's state onto its other children.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.OrientedBanner.View
{
    internal class CopyToAllLanguagesMessage
    {
        public CopyToAllLanguagesMessage(OrientedBannerNewsLocalizedContentViewModel orientedBannerNewsLocalizedContentViewModel)
        {
            OrientedBannerNewsLocalizedContentViewModel = orientedBannerNewsLocalizedContentViewModel;
        }

        public OrientedBannerNewsLocalizedContentViewModel OrientedBannerNewsLocalizedContentViewModel { get; }
    }
}
