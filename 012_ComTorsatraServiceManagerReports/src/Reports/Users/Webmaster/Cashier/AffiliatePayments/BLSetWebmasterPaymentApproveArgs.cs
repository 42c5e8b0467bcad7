/*
 * Holds the inputs for approving a webmaster payment: a comment, the cashout means, the payment
 * request and a rolled-back amount. CreateTransport converts them into a
 * TSetWebmasterPaymentApproveArgs.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.AffiliatePayments
{
    internal class BLSetWebmasterPaymentApproveArgs : ITransportable<TSetWebmasterPaymentApproveArgs>
    {
        private readonly string comment;
        private readonly ICollection<BLPlayerCashoutMean> means;
        private readonly BLNewWebmasterPaymentRequest payment;
        private readonly Money rolledBack;

        /// <summary>
        /// The arguments are stored as given, without checks; the first use of them is in
        /// CreateTransport.
        /// </summary>
        public BLSetWebmasterPaymentApproveArgs(string comment, ICollection<BLPlayerCashoutMean> means, BLNewWebmasterPaymentRequest payment, Money rolledBack)
        {
            this.comment = comment;
            this.means = means;
            this.payment = payment;
            this.rolledBack = rolledBack;
        }

        /// <summary>
        /// Each field is converted on its own; a null payment throws NullReferenceException when
        /// its CreateTransport is called. The means collection is mapped element by element into
        /// TCashoutMean transports.
        /// </summary>
        public TSetWebmasterPaymentApproveArgs CreateTransport()
        {
            return new TSetWebmasterPaymentApproveArgs
                {
                    comment = TLConverter.PrepareString(comment),
                    means = TLConverter.PrepareBizObjectListToTransportArray<TCashoutMean, BLPlayerCashoutMean>(means),
                    payment = payment.CreateTransport(),
                    rolledBack = TLConverter.PrepareMoney(rolledBack),
                };
        }
    }
}
