/*
 * A named group of attribute settings, identified by the base type's id.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerAttributeGroup : TIdentifiableTransportObject
    {
        public TPlayerAttributeSettings[] attributes;
        public string name;
    }
}
