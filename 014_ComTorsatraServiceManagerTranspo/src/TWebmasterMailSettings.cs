/*
 * Holds a webmaster's opt-ins for mass and system mail.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TWebmasterMailSettings : TIdentifiableTransportObject
    {
        public bool massSending;
        public bool systemSending;
        public TWebmaster webmaster;
    }
}
