/*
 * Pair of id arrays, includes and excludes; TPlayerGuidAttributeFilter builds on it.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGuidFilter : TBaseTransportObject
    {
        public TGuid[] excludes;
        public TGuid[] includes;
    }
}
