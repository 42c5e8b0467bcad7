/*
 * Converts a whole short and full text news item to and from transport. Each localized entry is
 * mapped with LocalizedShortFullNewsContentTransportConverter, and the same internal link types
 * are passed to every entry.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.ShortFull.Transport
{
    internal static class ShortFullNewsContentTransportConverter
    {
        public static ShortFullNewsContent CreateFromTransport(TShortFullNewsContent tShortFullNewsContent, BLMessageInternalLinkTypes internalLinkTypes)
        {
            // A null localizedContent array passes null, rather than an empty list, to the
            // constructor.
            return new ShortFullNewsContent(tShortFullNewsContent.localizedContent?.Select(content =>
                LocalizedShortFullNewsContentTransportConverter.CreateFromTransport(content,internalLinkTypes)).ToList());
        }

        public static TShortFullNewsContent CreateTransport(ShortFullNewsContent shortFullNewsContent, BLMessageInternalLinkTypes internalLinkTypes)
        {
            return new TShortFullNewsContent
            {
                localizedContent = shortFullNewsContent.LocalizedContent.Select(content => LocalizedShortFullNewsContentTransportConverter.CreateTransport(content,internalLinkTypes)
                ).ToArray()
            };
        }
    }
}
