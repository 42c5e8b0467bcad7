/*
 * Schedule with a type id, start and end dates that can be null, and an int array of times.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerNotificationSchedule : TBaseTransportObject
    {
        public System.DateTime? endDate;
        public TGuid scheduleType;
        public System.DateTime? startDate;
        public int[] times;
    }
}
