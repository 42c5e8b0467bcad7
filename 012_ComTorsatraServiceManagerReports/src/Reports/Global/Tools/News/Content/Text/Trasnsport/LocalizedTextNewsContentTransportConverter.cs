/*
 * Maps one language's text news content between the domain object and its transport form, in both
 * directions. Language, text and links are carried over. Links go through
 * InternalLinkTransportConverter with the link-type table passed in, so both directions should be
 * given matching internalLinkTypes.
 */
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.Text.Trasnsport
{
    internal static class LocalizedTextNewsContentTransportConverter
    {
        public static LocalizedTextNewsContent CreateFromTransport(TLocalizedTextNewsContent tLocalizedTextNewsContent, BLMessageInternalLinkTypes internalLinkTypes)
        {
            // A null transport text makes this constructor throw ArgumentNullException, because
            // the Text setter rejects null.
            LocalizedTextNewsContent localizedTextNewsContent = new LocalizedTextNewsContent(tLocalizedTextNewsContent.language.Create(), tLocalizedTextNewsContent.text);
            localizedTextNewsContent.SetLinks(InternalLinkTransportConverter.Create(tLocalizedTextNewsContent.links, internalLinkTypes));
            return localizedTextNewsContent;
        }

        public static TLocalizedTextNewsContent CreateTransport(LocalizedTextNewsContent localizedTextNewsContent, BLMessageInternalLinkTypes internalLinkTypes)
        {
            return new TLocalizedTextNewsContent
            {
                language = localizedTextNewsContent.LanguageCode.ConvertToTransport(),
                text = localizedTextNewsContent.Text,
                links = InternalLinkTransportConverter.Create(localizedTextNewsContent.Links, internalLinkTypes)
            };
        }
    }
}
