/*
 * Localized text entry with a language code, the text and its internal links.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TLocalizedTextNewsContent : TBaseTransportObject
    {
        public TLangCode language;
        public TInternalLink[] links;
        public string text;
    }
}
