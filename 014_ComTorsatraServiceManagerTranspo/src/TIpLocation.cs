/*
 * Location with city and region as strings and country as a TGuid.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TIpLocation: TBaseTransportObject
    {
        public string city;
        public TGuid country;
        public string regionIsoCode;
        public string regionName;
    }
}
