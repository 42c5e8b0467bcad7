/*
 * Converts one language's short and full news text, with the internal links of each, between the
 * domain object and its transport record. Both directions take a link type set, which
 * InternalLinkTransportConverter uses to map each link list.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.ShortFull.Transport
{
    internal static class LocalizedShortFullNewsContentTransportConverter
    {
        public static LocalizedShortFullNewsContent CreateFromTransport(TLocalizedShortFullNewsContent tLocalizedShortFullNewsContent, BLMessageInternalLinkTypes linkTypes)
        {
            // The constructor requires shortText, so a transport record with null shortText throws
            // ArgumentNullException here, before any links are read.
            var localizedNewsContent = new LocalizedShortFullNewsContent(tLocalizedShortFullNewsContent.language.Create(),
                tLocalizedShortFullNewsContent.shortText);
            
            localizedNewsContent.SetShortTextLinks(InternalLinkTransportConverter.Create(tLocalizedShortFullNewsContent.shortTextLinks, linkTypes));
            
            // FullText has no check, so a missing fullText is carried over unchanged.
            localizedNewsContent.FullText = tLocalizedShortFullNewsContent.fullText;
            localizedNewsContent.SetFullTextLinks(InternalLinkTransportConverter.Create(tLocalizedShortFullNewsContent.fullTextLinks, linkTypes));

            return localizedNewsContent;
        }

        public static TLocalizedShortFullNewsContent CreateTransport(LocalizedShortFullNewsContent localizedShortFullNewsContent, BLMessageInternalLinkTypes linkTypes)
        {
            // Both texts pass through PrepareString. The links for each text are converted
            // separately, so each list stays paired with its own text.
            return new TLocalizedShortFullNewsContent
            {
                language = localizedShortFullNewsContent.LanguageCode.ConvertToTransport(),
                shortText = localizedShortFullNewsContent.ShortText.PrepareString(),
                shortTextLinks = InternalLinkTransportConverter.Create(localizedShortFullNewsContent.ShortTextLinks, linkTypes),
                fullText = localizedShortFullNewsContent.FullText.PrepareString(),
                fullTextLinks = InternalLinkTransportConverter.Create(localizedShortFullNewsContent.FullTextLinks, linkTypes)
            };
        }
    }
}
