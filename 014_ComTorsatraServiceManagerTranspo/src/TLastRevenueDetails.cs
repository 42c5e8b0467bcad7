/*
 * Details of the last revenue: a deposit guid and amount, and a date that may be null.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TLastRevenueDetails : TBaseTransportObject {
        public TMoney depositAmount;
        public TGuid depositId;
        public System.Nullable<System.DateTime> lastRevenueDate;

        public TLastRevenueDetails() {
        }
    }
}
