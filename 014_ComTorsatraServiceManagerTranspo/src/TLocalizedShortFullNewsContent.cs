/*
 * Localized entry with a short and a full text, each with its own array of internal links.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TLocalizedShortFullNewsContent : TBaseTransportObject
    {
        public string fullText;
        public TInternalLink[] fullTextLinks;
        public TLangCode language;
        public string shortText;
        public TInternalLink[] shortTextLinks;
    }
}
