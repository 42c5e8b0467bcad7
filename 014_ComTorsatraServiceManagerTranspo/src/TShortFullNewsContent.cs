/*
 * News content variant with localized short and full text entries.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TShortFullNewsContent : TBaseNewsContent
    {
        public TLocalizedShortFullNewsContent[] localizedContent;
    }
}
