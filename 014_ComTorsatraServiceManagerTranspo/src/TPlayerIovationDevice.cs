/*
 * A device record for a player with a numeric long device id, first and last use dates, login name
 * and face.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerIovationDevice : TIdentifiableTransportObject
    {
        public long deviceId;
        public string face;
        public DateTime? firstUsedDate;
        public DateTime? lastUsedDate;
        public string loginName;
        public TGuid playerId;
    }
}
