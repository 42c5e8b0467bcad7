/*
 * Maps one language entry of a banner between domain and transport objects, covering the language
 * code, the source URL and the internal link. Link conversion is left to
 * InternalLinkTransportConverter with the caller's link types.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.Banner.Transport
{
    internal static class LocalizedBannerNewsContentTransportConverter
    {
        public static LocalizedBannerNewsContent CreateFromTransport(TLocalizedBannerNewsContent tLocalizedBannerNewsContent,
            BLMessageInternalLinkTypes linkTypes)
        {
            // Building the domain object runs the SourceUrl setter, so a blank sourceUrl arriving
            // from transport throws TorsatraException here.
            return new LocalizedBannerNewsContent(tLocalizedBannerNewsContent.language.Create(), tLocalizedBannerNewsContent.sourceUrl)
            {
                Link = InternalLinkTransportConverter.Create(tLocalizedBannerNewsContent.link, linkTypes)
            };
        }

        public static TLocalizedBannerNewsContent CreateTransport(LocalizedBannerNewsContent localizedBannerNewsContent,
            BLMessageInternalLinkTypes linkTypes)
        {
            return new TLocalizedBannerNewsContent
            {
                language = localizedBannerNewsContent.LanguageCode.ConvertToTransport(),
                sourceUrl = TLConverter.PrepareString(localizedBannerNewsContent.SourceUrl),
                link = InternalLinkTransportConverter.ConvertToTransport(localizedBannerNewsContent.Link, linkTypes)
            };
        }
    }
}
