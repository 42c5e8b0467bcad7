/*
 * Converts icon-and-text news between domain and transport form. The icon is mapped to or from its
 * string code through NewsIconTypeEnumConverter, and each language entry goes through
 * LocalizedTextNewsContentTransportConverter.
 */
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.Text.Trasnsport;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.IconText.Transport
{
    internal static class IconTextNewsContentTransportConverter
    {
        public static IconTextNewsContent CreateFromTransport(TIconTextNewsContent tIconTextNewsContent,
            BLMessageInternalLinkTypes internalLinkTypes)
        {
            // A new converter, and so a new mapping dictionary, is built on every call, and the
            // icon is resolved before the language entries.
            var newsIconType = new NewsIconTypeEnumConverter().CreateEnum(tIconTextNewsContent.iconCode);
            return new IconTextNewsContent(
                newsIconType,
                tIconTextNewsContent.localizedContent?.Select(content =>
                    LocalizedTextNewsContentTransportConverter.CreateFromTransport(content, internalLinkTypes)).ToList()
            );
        }

        public static TIconTextNewsContent CreateTransport(IconTextNewsContent iconTextNewsContent,
            BLMessageInternalLinkTypes internalLinkTypes)
        {
            return new TIconTextNewsContent
            {
                iconCode = new NewsIconTypeEnumConverter().CreateId(iconTextNewsContent.NewsIconCode),
                localizedContent = iconTextNewsContent.LocalizedContent.Select(content =>
                    LocalizedTextNewsContentTransportConverter.CreateTransport(content, internalLinkTypes)).ToArray()
            };
        }
    }
}
