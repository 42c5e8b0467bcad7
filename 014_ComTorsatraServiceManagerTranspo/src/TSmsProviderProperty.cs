/*
 * Holds one provider property as a name and value string pair.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSmsProviderProperty
        : TBaseTransportObject
    {
        public string name;
        public string value;
    }
}
