/*
 * Notification list filter by id, creation and start date ranges, creator login, message text,
 * statuses and types.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerNotificationListFilter : TBaseFilter
    {
        public TDateRange creationDate;
        public string creatorLogin;
        public string message;
        public TGuid notificationId;
        public TDateRange startedDate;
        public TGuid[] statuses;
        public TGuid[] types;
    }
}
