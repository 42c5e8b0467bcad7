/*
 * Holds a birthday as separate, unvalidated int day, month and year fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBirthday: TBaseTransportObject
    {
        public int day;
        public int month;
        public int year;
    }
}
