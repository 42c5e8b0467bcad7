/*
 * Notification text for one language, with an internal link and template id that can be left null.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerNotificationText : TBaseTransportObject
    {
        public TInternalLink internalLink;
        public TLangCode language;
        public string templateId;
        public string text;
    }
}
