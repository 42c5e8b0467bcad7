/*
 * TBaseFilter narrowed by admin login and role name strings.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAdminAccessRolesFilter : TBaseFilter
    {
        public string adminLogin;

        public string roleName;
    }
}
