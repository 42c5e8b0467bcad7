/*
 * Holds codes for enabled and disabled clan game template states.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TClanGameTemplateStatuses: TBaseTransportObject
    {
        public int DISABLED;
        public int ENABLED;
    }
}
