/*
 * Applies one enabled value to a list of template guids.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSetEnabledEmailTemplatesArgs
        : TBaseTransportObject
    {
        public bool enabled;
        public TGuid[] templateGuids;
    }
}
