/*
 * Arguments listing news guids with an archive local date time and a time offset in seconds.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPublishNewsArgs : TBaseTransportObject
    {
        public TLocalDateTime archiveDate;
        public TGuid[] newsGuids;
        public int timeOffsetSeconds;
    }
}
