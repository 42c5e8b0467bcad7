/*
 * Holds a single int field, authorizationByEmail.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCustomFields : TBaseTransportObject
    {
        public int authorizationByEmail;
    }
}
