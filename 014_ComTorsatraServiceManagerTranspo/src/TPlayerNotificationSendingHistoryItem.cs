/*
 * One past sending of a notification: start date, players and rule name, picture, texts and types,
 * with click and view counts.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerNotificationSendingHistoryItem : TBaseTransportObject
    {
        public int numberOfClicks;
        public int numberOfViews;
        public byte[] pictureBytes;
        public string pictureUrl;
        public TUser[] players;
        public string ruleName;
        public System.DateTime? startedDate;
        public TPlayerNotificationText[] texts;
        public TGuid[] types;
    }
}
