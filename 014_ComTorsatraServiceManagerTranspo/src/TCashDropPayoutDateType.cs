/*
 * Holds codes for when a cash drop pays out: immediate, manual, nextDay or nearestWeekday.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCashDropPayoutDateType: TBaseTransportObject
    {
        public int immediate;
        public int manual;
        public int nearestWeekday;
        public int nextDay;
    }
}
