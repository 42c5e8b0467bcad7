/*
 * Base trigger action holding a condition string; the two shown subclasses add the action data.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerGroupTriggerAction : TBaseTransportObject
    {
        public string actionCondition;
    }
}
