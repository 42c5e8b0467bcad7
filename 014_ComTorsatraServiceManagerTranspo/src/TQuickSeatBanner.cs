/*
 * Banner text for one language, with both an internal link field and a url field; TQuickSeatBlock
 * holds an array of these.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TQuickSeatBanner : TBaseTransportObject
    {
        public string description;
        public string header;
        public TInternalLink internalLink;
        public TLangCode language;
        public string url;
    }
}
