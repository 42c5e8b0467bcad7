/*
 * TAdminAccessRole extended with the role's permissions as a string array.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAdminAccessRoleConfig : TAdminAccessRole
    {
        public string[] permissions;
    }
}
