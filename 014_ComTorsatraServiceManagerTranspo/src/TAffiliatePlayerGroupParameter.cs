/*
 * Affiliate parameter whose value is an array of player group names.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TAffiliatePlayerGroupParameter : TAbstractAffiliateParameter {
        public TPlayerGroupName[] groupNames;

        public TAffiliatePlayerGroupParameter() {
        }
    }
}
