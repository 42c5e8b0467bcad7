/*
 * Converts a whole oriented banner news item to and from its transport form by mapping each
 * localized entry through LocalizedOrientedBannerNewsContentTransportConverter.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.OrientedBanner.Transport
{
    internal static class OrientedBannerNewsContentTransportConverter
    {
        public static OrientedBannerNewsContent CreateFromTransport(TOrientedBannerNewsContent orientedBannerNewsContent)
        {
            // Because of the null-conditional, a transport item with no localizedContent array
            // passes null, not an empty list, to the constructor.
            return new OrientedBannerNewsContent(
                orientedBannerNewsContent.localizedContent?.Select(content => LocalizedOrientedBannerNewsContentTransportConverter.CreateFromTransport(content)).ToList());
        }

        /// <summary>
        /// The declared return type is the base TBaseNewsContent, although the object built is a
        /// TOrientedBannerNewsContent. Entry order is kept in the array.
        /// </summary>
        public static TBaseNewsContent CreateTransport(OrientedBannerNewsContent orientedBannerNewsContent)
        {
            TOrientedBannerNewsContent tOrientedBannerNewsContent = new TOrientedBannerNewsContent
            {
                localizedContent = orientedBannerNewsContent.LocalizedContent.Select(content => LocalizedOrientedBannerNewsContentTransportConverter.CreateTransport(content)).ToArray(),
            };
            return tOrientedBannerNewsContent;
        }
    }
}
