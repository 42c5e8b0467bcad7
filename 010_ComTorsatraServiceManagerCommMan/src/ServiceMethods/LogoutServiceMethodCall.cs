/*
 * Logout call built from the LOGOUT method ID and the server alone.
 */
namespace Com.Torsatra.ServiceManager.CommManagers.ServiceMethods
{
    public class LogoutServiceMethodCall : WebServiceMethodCall
    {
        public LogoutServiceMethodCall(ServerConnect server) :
            base(ConnectionServiceMethodIdCM.LOGOUT, server)
        {
        }
    }
}
