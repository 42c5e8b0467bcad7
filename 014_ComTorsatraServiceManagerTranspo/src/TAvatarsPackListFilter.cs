/*
 * Filters avatar pack lists by name text and an array of status ids.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAvatarsPackListFilter : TBaseFilter
    {
        public string name;
        public TGuid[] statuses;
    }
}
