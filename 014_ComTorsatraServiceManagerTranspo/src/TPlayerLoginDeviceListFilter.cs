/*
 * Id-list filter for player login devices by client and operating system types, device id,
 * last-used date range, login and short id.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerLoginDeviceListFilter : TIdListFilter
    {
        public TGuid[] clientTypes;
        public TGuid deviceId;
        public TDateRange lastUsedDate;
        public TPlayerLogin login;
        public TGuid[] operatingSystemTypes;
        public TPlayerShortId shortId;
    }
}
