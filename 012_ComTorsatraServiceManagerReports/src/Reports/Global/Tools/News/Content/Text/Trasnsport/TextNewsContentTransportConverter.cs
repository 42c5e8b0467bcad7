/*
 * Converts a whole text news content, with all its languages, to and from transport. Each
 * localized item goes through LocalizedTextNewsContentTransportConverter with the same link-type
 * table.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.Text.Trasnsport
{
    internal static class TextNewsContentTransportConverter
    {
        public static TextNewsContent CreateFromTransport(TTextNewsContent tTextNewsContent, BLMessageInternalLinkTypes internalLinkTypes)
        {
            // When the transport array is null, the null-conditional yields null and the
            // TextNewsContent constructor receives that null. Otherwise the items are converted in
            // order into a new list.
            return new TextNewsContent(tTextNewsContent.localizedContent?.Select(content => LocalizedTextNewsContentTransportConverter.CreateFromTransport(content, internalLinkTypes)).ToList());
        }


        public static TTextNewsContent CreateTransport(TextNewsContent textNewsContent, BLMessageInternalLinkTypes internalLinkTypes)
        {
            return new TTextNewsContent
            {
                localizedContent = textNewsContent.LocalizedContent.Select(content => LocalizedTextNewsContentTransportConverter.CreateTransport(content, internalLinkTypes)).ToArray()
            };
        }
    }
}
