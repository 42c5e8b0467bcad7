/*
 * Player gross revenue settings: allowed player group guids and affiliate percent parameters with
 * their ranges.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TPlayerGrossRevenueSettings : TBaseTransportObject {
        public TGuid[] allowedPlayerGroups;
        public TAffiliatePercentParameter[] percents;

        public TPlayerGrossRevenueSettings() {
        }
    }
}
