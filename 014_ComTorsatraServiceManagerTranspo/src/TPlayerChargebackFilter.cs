/*
 * Operation-list filter for one player's chargebacks. It matches on deposit id and start period,
 * internal id, payment means, payment systems and initiators, with none of the login or face
 * fields of TChargebackFilter.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerChargebackFilter : TOperationListFilter
    {
        public TGuid depositId;
        public TDateRange depositStartPeriod;
        public TInitiatorFilter[] initiators;
        public TGuid internalId;
        public string paymentMeansNumber;
        public TGuid[] paymentSystemTypes;
    }
}
