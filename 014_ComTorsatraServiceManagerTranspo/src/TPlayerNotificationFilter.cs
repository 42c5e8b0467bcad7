/*
 * Recipients as a list of players plus a rule given by guid and name.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerNotificationFilter : TBaseTransportObject
    {
        public TUser[] players;
        public TGuid ruleGuid;
        public string ruleName;
    }
}
