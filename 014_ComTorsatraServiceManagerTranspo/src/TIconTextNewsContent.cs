/*
 * News content variant with an icon code and localized text entries.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TIconTextNewsContent : TBaseNewsContent
    {
        public string iconCode;
        public TLocalizedTextNewsContent[] localizedContent;
    }
}
