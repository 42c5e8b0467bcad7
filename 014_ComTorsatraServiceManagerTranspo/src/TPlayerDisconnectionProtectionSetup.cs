/*
 * Input for setting up protection: a game meta type, a day count and the counts left.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerDisconnectionProtectionSetup : TBaseTransportObject
    {
        public int days;
        public TGuid gameMetaType;
        public int protectionsLeft;
        public int resetsLeft;
    }
}
