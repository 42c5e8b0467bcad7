/*
 * Converts banner news content between the domain model and its transport form, passing each
 * language entry to LocalizedBannerNewsContentTransportConverter with the same internal link
 * types.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.Banner.Transport
{
    internal static class BannerNewsContentTransportConverter
    {
        public static BannerNewsContent CreateFromTransport(TBannerNewsContent bannerNewsContent,
            BLMessageInternalLinkTypes internalLinkTypes)
        {
            // If the transport's localizedContent is null, the null-conditional passes null rather
            // than an empty list to the constructor.
            return new BannerNewsContent(bannerNewsContent.localizedContent?.Select(content =>
                LocalizedBannerNewsContentTransportConverter.CreateFromTransport(content, internalLinkTypes)).ToList());
        }

        public static TBaseNewsContent CreateTransport(BannerNewsContent bannerNewsContent,
            BLMessageInternalLinkTypes internalLinkTypes)
        {
            // The return type is the base transport type, so callers can hold any format's
            // transport object the same way.
            return new TBannerNewsContent
            {
                localizedContent = bannerNewsContent.LocalizedContent.Select(content =>
                    LocalizedBannerNewsContentTransportConverter.CreateTransport(content, internalLinkTypes)).ToArray()
            };
        }
    }
}
