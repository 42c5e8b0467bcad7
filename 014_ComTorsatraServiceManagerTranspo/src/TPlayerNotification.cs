/*
 * Player notification: recipient filter, schedule, localized texts, type ids and a picture given
 * as bytes or url.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerNotification : TIdentifiableTransportObject
    {
        public TPlayerNotificationFilter filter;
        public byte[] pictureBytes;
        public string pictureUrl;
        public TPlayerNotificationSchedule schedule;
        public TPlayerNotificationText[] texts;
        public TGuid[] types;
    }
}
