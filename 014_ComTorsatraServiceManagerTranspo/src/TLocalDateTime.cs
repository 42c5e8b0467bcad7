/*
 * Splits a date-time into fields down to nano, using short and sbyte for the smaller parts.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TLocalDateTime: TBaseTransportObject
    {
        public short day;
        public sbyte hour;
        public sbyte minute;
        public short month;
        public int nano;
        public sbyte second;
        public int year;
    }
}
