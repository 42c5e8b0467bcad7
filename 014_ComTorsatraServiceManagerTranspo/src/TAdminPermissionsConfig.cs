/*
 * Holds an array of admin access role configs and an array of unassigned permission names.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TAdminPermissionsConfig : TBaseTransportObject {
        public TAdminAccessRoleConfig[] roles;
        public string[] unassignedPermissions;

        public TAdminPermissionsConfig() {
        }
    }
}
