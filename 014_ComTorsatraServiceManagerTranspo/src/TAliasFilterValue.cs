/*
 * Pairs a three-state aliasIsSet flag (true, false or null) with an alias mask string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAliasFilterValue : TBaseTransportObject
    {
        public bool? aliasIsSet;
        public string aliasMask;
    }
}
