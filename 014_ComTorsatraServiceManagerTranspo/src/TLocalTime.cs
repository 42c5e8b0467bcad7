/*
 * Splits a time of day into sbyte hour, minute and second plus an int nano.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TLocalTime: TBaseTransportObject
    {
        public sbyte hour;
        public sbyte minute;
        public int nano;
        public sbyte second;
    }
}
