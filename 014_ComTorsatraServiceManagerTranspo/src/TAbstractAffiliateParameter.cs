/*
 * Base for affiliate parameters: parameter and program names, a change date that may be null, and
 * the synId inherited from TSynIdTransportObject.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TAbstractAffiliateParameter : TSynIdTransportObject {
        public System.Nullable<System.DateTime> changeDate;
        public string parameter;
        public string programName;

        public TAbstractAffiliateParameter() {
        }
    }
}
