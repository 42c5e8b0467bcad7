/*
 * A player's login device, keyed by a TGuid device id, with first and last use dates, the last
 * client, operating system and user agent, and the login, face and short id.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerLoginDevice : TIdentifiableTransportObject
    {
        public TGuid deviceId;
        public string face;
        public DateTime? firstUsedDate;
        public TGuid lastClientType;
        public TGuid lastOperatingSystemType;
        public DateTime? lastUsedDate;
        public string lastUserAgent;
        public string loginName;
        public TGuid playerId;
        public int shortId;
    }
}
