/*
 * Holds the data needed to approve a pending player cashout request and turns it into the
 * transport object sent with the approve call. The constructor only stores its arguments.
 * CreateTransport maps the comments, money values and collections through TLConverter helpers, and
 * the request through its own CreateTransport. CashoutApproveActionLogic.Cashout builds an
 * instance from the dialog bean and sends the result of CreateTransport with
 * SET_CASHOUT_REQUEST_APPROVE_FOR_PLAYER.
 */
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts
{
    internal class BLSetCashoutRequestApproveForPlayerArgs : ITransportable<TransportLayer.TSetCashoutRequestApproveForPlayerArgs>
    {
        /// <summary>
        /// Internal comment from the approving operator, sent as the transport field comment and
        /// kept apart from commentToUser.
        /// </summary>
        private readonly string comment;
        private readonly ICollection<BLPlayerCashoutMean> means;
        private readonly ICollection<BLDepositForCashout> deposits;
        private readonly BLNewPlayerCashoutRequest request;
        /// <summary>
        /// Built by the caller from the bean's rolled-back figure in the selected wallet's
        /// currency.
        /// </summary>
        private readonly Money rolledBack;
        /// <summary>
        /// Tax computed for this cashout, or a zero amount when no tax applies.
        /// </summary>
        private readonly Money tax;
        private readonly string commentToUser;

        public BLSetCashoutRequestApproveForPlayerArgs(
            string comment,
            ICollection<BLPlayerCashoutMean> means,
            ICollection<BLDepositForCashout> deposits,
            BLNewPlayerCashoutRequest request,
            Money rolledBack,
            Money tax,
            string commentToUser)
        {
            this.comment = comment;
            this.means = means;
            this.deposits = deposits;
            this.request = request;
            this.rolledBack = rolledBack;
            this.tax = tax;
            this.commentToUser = commentToUser;
        }

        /// <summary>
        /// Every field except request goes through a TLConverter helper. The request is converted
        /// with its own CreateTransport and no null check, so it must be set before this is called.
        /// </summary>
        public TransportLayer.TSetCashoutRequestApproveForPlayerArgs CreateTransport()
        {
            return new TransportLayer.TSetCashoutRequestApproveForPlayerArgs
            {
                comment = TLConverter.PrepareString(comment),
                commentToUser = TLConverter.PrepareString(commentToUser),
                means = TLConverter.PrepareBizObjectListToTransportArray<TransportLayer.TCashoutMean, BLPlayerCashoutMean>(means),
                deposits = TLConverter.PrepareBizObjectListToTransportArray<TransportLayer.TDepositForCashout, BLDepositForCashout>(deposits),
                request = request.CreateTransport(),
                rolledBack = TLConverter.PrepareMoney(rolledBack),
                tax = TLConverter.PrepareMoney(tax)
            };
        }
    }
}
