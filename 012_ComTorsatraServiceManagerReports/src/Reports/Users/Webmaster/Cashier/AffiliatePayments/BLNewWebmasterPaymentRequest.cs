/*
 * Takes a snapshot of one payment history row: its Guid, its webmaster and its pending amount. It
 * turns that snapshot into a TWebmasterPayment transport carrying only the webmaster reference and
 * the pending amount.
 */
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.AffiliatePayments
{
    internal class BLNewWebmasterPaymentRequest : BLBaseLogicTransportable<TWebmasterPayment>
    {
        private readonly BLWebmaster affiliate;
        private readonly Money pendingAmount;

        /// <summary>
        /// Values are copied once, here, so the request keeps the row's state as it was when the
        /// request was built.
        /// </summary>
        public BLNewWebmasterPaymentRequest(BLWebmasterPaymentHistory payment)
        {
            Guid = payment.Guid;
            affiliate = payment.Webmaster;
            pendingAmount = payment.PendingAmount;
        }

        public BLWebmaster Affiliate
        {
            get { return affiliate; }
        }

        public Money PendingAmount
        {
            get { return pendingAmount; }
        }

        protected override TWebmasterPayment ConverToTransport()
        {
            TWebmasterPayment transport = new TWebmasterPayment();
            // Only the guid of the nested TWebmaster is set, and a null affiliate throws
            // NullReferenceException here.
            transport.webmaster = new TWebmaster { guid = TLConverter.PrepareGuid(affiliate.Guid) };
            transport.pendingAmount = TLConverter.PrepareMoney(pendingAmount);
            return transport;
        }
    }
}
