/*
 * News content variant with localized horizontal and vertical banner entries.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TOrientedBannerNewsContent : TBaseNewsContent
    {
        public TLocalizedOrientedBannerNewsContent[] localizedContent;
    }
}
