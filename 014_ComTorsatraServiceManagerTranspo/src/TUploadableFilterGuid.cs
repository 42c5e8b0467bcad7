/*
 * Base for filter values, carrying the filter guid that nickname and short id values inherit.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TUploadableFilterGuid : TBaseTransportObject
    {
        public TGuid filterGuid;
    }
}
