/*
 * Blacklist entry: a group name, a type GUID, the listed value string and an optional date.
 */
using System;
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBlackListRecord : TIdentifiableTransportObject
    {
        public DateTime? date;
        public string? group;
        public TGuid? type;
        public string? value;
    }

}
