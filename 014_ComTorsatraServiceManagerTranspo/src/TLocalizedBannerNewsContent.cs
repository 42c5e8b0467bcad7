/*
 * Localized banner entry: a language code, a source url and an internal link.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TLocalizedBannerNewsContent : TBaseTransportObject
    {
        public TLangCode language;
        public TInternalLink link;
        public string sourceUrl;
    }
}
