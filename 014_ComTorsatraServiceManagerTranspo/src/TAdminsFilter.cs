/*
 * Admin list filter extending TBaseFilter, matching on login, role name, face names and status
 * guids.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

    using Com.Torsatra.ServiceManager.TransportLayer;

    public class TAdminsFilter : TBaseFilter {
        public string adminLogin;
        public string[] faces;
        public string roleName;
        public TGuid[] status;

        public TAdminsFilter() {
        }
    }
}
