/*
 * Localized banner entry with separate horizontal and vertical banner urls for one language code.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TLocalizedOrientedBannerNewsContent : TBaseTransportObject
    {
        public string horizontalBannerUrl;
        public TLangCode language;
        public string verticalBannerUrl;
    }
}
