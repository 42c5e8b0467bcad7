/*
 * A stored player document: raw content bytes, name, type and status ids, and an optional date; it
 * declares its own id because its base class carries none.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerDocument : TBaseTransportObject
    {
        public byte[] content;
        public DateTime? date;
        public TGuid id;
        public string name;
        public TGuid status;
        public TGuid type;
    }
}
