/*
 * Extends TAdmin with a permissions configuration and an array of role guids.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

    using Com.Torsatra.ServiceManager.TransportLayer;

    public class TAdminForEdit : TAdmin {
        public TAdminPermissionsConfig permissionsConfig;
        public TGuid[] roleGuids;

        public TAdminForEdit() {
        }
    }
}
