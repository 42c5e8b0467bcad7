/*
 * Protection state for one game meta type: the protections and resets left, and an optional period
 * end.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerDisconnectionProtectionSetting : TIdentifiableTransportObject
    {
        public TGuid gameMetaType;
        public DateTime? periodEnd;
        public int protectionsLeft;
        public int resetsLeft;
    }
}
