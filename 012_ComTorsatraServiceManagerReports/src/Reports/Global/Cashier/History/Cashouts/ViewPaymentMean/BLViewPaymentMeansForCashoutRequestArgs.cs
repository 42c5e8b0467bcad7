/*
 * Holds a cashout request GUID and a payment means GUID and packs them into a
 * TViewPaymentMeansForCashoutRequestArgs transport when CreateTransport is called.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean {
    class BLViewPaymentMeansForCashoutRequestArgs : ITransportable<TViewPaymentMeansForCashoutRequestArgs> {
        private readonly BLBaseGUID cashoutRequestId;
        private readonly BLBaseGUID paymentMeansId;

        public BLViewPaymentMeansForCashoutRequestArgs(BLBaseGUID cashoutRequestId, BLBaseGUID paymentMeansId) {
            this.cashoutRequestId = cashoutRequestId;
            this.paymentMeansId = paymentMeansId;
        }

        /// <summary>
        /// Both GUIDs go through TLConverter.PrepareGuid, and because the fields are readonly,
        /// every call reads the same two values the constructor set.
        /// </summary>
        public TViewPaymentMeansForCashoutRequestArgs CreateTransport() {
            return new TViewPaymentMeansForCashoutRequestArgs() {
                cashoutRequestGuid = TLConverter.PrepareGuid(cashoutRequestId),
                paymentMeansGuid = TLConverter.PrepareGuid(paymentMeansId)
            };
        }
    }
}
