/*
 * Selects player login history by player ids, login and short id, clients, faces, login device and
 * operating system ids, login types, IP address, user agent, description, a nullable numeric
 * device id, a fraud filter, and login and logout date ranges.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerLoginHistoryFilter : TBaseFilter
    {
        public TGuid[] clients;
        public string description;
        public string[] faces;
        public TFraudFilter fraudFilter;
        public long? iovationDeviceId;
        public string ipAddress;
        public TLoggedSessionPlayerLogin login;
        public TDateRange loginDate;
        public TGuid[] loginDeviceIds;
        public TGuid[] loginType;
        public TDateRange logoutDate;
        public TGuid[] operatingSystems;
        public TGuid[] playerIds;
        public TPlayerShortId shortId;
        public string userAgent;
    }
}
