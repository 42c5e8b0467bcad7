/*
 * Notification list row: creator and finisher with their dates, the filter and schedule, status
 * and types, and int counts of sendings, views and clicks.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerNotificationListItem : TIdentifiableTransportObject
    {
        public System.DateTime? creationDate;
        public TInitiator creator;
        public TPlayerNotificationFilter filter;
        public System.DateTime? finishedDate;
        public TInitiator finisher;
        /// <summary>
        /// A single message text here, where TPlayerNotification holds an array of texts.
        /// </summary>
        public TPlayerNotificationText message;
        public int numberOfClicks;
        public int numberOfSendings;
        public int numberOfViews;
        public TPlayerNotificationSchedule schedule;
        public System.DateTime? startedDate;
        public TGuid status;
        public TGuid[] types;
    }
}
