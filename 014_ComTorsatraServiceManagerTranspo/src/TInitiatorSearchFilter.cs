/*
 * Search filter that adds arrays of string masks and type ids to TBaseFilter.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TInitiatorSearchFilter: TBaseFilter
    {
        public string[] masks;
        public TGuid[] types;
    }
}
