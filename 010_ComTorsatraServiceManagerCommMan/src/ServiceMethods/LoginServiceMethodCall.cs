/*
 * Login call that sends login name, password and user agent, expects a BLAdminLogin back, and
 * turns off SendIdSession for this request.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.CommManagers.ServiceMethods
{
    public class LoginServiceMethodCall : WebServiceMethodCall
    {
        public LoginServiceMethodCall(ServerConnect server, string loginName, string password, string userAgent) :
            base(ConnectionServiceMethodIdCM.LOGIN, new object[] { loginName, password, userAgent },
                typeof(BLAdminLogin), server)
        {
            SendIdSession = false;
        }
    }
}
