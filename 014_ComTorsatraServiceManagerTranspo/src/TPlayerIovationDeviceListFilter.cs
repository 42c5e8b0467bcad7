/*
 * Id-list filter by an optional 64-bit device id, a last-used date range and a login mask.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerIovationDeviceListFilter : TIdListFilter
    {
        public Int64? deviceId;
        public TDateRange lastUsedDate;
        public string loginMask;
    }
}
