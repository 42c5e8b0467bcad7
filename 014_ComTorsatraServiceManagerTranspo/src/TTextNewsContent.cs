/*
 * News content variant with localized text entries.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTextNewsContent : TBaseNewsContent
    {
        public TLocalizedTextNewsContent[] localizedContent;
    }
}
