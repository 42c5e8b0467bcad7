/*
 * Selects user access rules by access areas, statuses and user type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TUserAccessRuleFilter : TBaseFilter
    {
        public TGuid[] accessAreas;
        public TGuid[] statuses;
        public TGuid userType;
    }
}
