/*
 * Banner news content held as an array of localized banner entries.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBannerNewsContent : TBaseNewsContent
    {
        public TLocalizedBannerNewsContent[] localizedContent;
    }
}
