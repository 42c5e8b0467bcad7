 
/*
 * Operation-list filter for chargebacks. It matches on the deposit id and its start period,
 * payment means and payment systems, user login and types, faces and initiators.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TChargebackFilter : TOperationListFilter
    {
        public TGuid depositId;
        public TDateRange depositStartPeriod;
        public string[] faces;
        public TInitiatorFilter[] initiators;
        public TGuid internalId;
        public string paymentMeansNumber;
        public TGuid[] paymentSystemTypes;
        /// <summary>
        /// A plain int?, not the TPlayerShortId wrapper that several other filters use for short
        /// ids.
        /// </summary>
        public int? shortId;

        public string userLogin;
        public TGuid[] userTypes;
    }
}
