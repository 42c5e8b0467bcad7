/*
 * Adds an access area, a status and a session-dependence flag to the guid and name inherited from
 * TEntityItem.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAccesRuleItem: TEntityItem
    {
        public TGuid accessArea;
        public TGuid status;
        public bool userSessionDependent;
    }
}
