/*
 * Filters by an array of ids together with a defaultPercents flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TWMasterPercentFilter : TBaseFilter
    {
        public bool defaultPercents;
        public TGuid[] ids;
    }
}
