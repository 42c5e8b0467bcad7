/*
 * Maps one language's banner URL pair between the domain object and its transport record, in both
 * directions.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.OrientedBanner.Transport
{
    internal static class LocalizedOrientedBannerNewsContentTransportConverter
    {
        public static LocalizedOrientedBannerNewsContent CreateFromTransport(TLocalizedOrientedBannerNewsContent tLocalizedOrientedBannerNewsContent)
        {
            // Reading from transport goes through the domain constructor. A blank
            // horizontalBannerUrl or verticalBannerUrl in incoming data throws a TorsatraException
            // here instead of producing an object.
            return new LocalizedOrientedBannerNewsContent(
                tLocalizedOrientedBannerNewsContent.language.Create(),
                    tLocalizedOrientedBannerNewsContent.horizontalBannerUrl,
                    tLocalizedOrientedBannerNewsContent.verticalBannerUrl);
        }

        public static TLocalizedOrientedBannerNewsContent CreateTransport(LocalizedOrientedBannerNewsContent localizedOrientedBannerNewsContent)
        {
            // Both URLs pass through PrepareString before sending, and the language code is
            // converted with ConvertToTransport.
            return new TLocalizedOrientedBannerNewsContent
            {
                language = localizedOrientedBannerNewsContent.LanguageCode.ConvertToTransport(),
                horizontalBannerUrl = localizedOrientedBannerNewsContent.HorizontalSourceUrl.PrepareString(),
                verticalBannerUrl = localizedOrientedBannerNewsContent.VerticalSourceUrl.PrepareString(),
            };
        }
    }
}
