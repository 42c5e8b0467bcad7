/*
 * Carries the data for a compulsory cashout and turns it into the transport object sent with
 * SET_PLAYER_COMPULSORY_CASHOUT. Unlike the approve args, it names the player by id and gives an
 * explicit amount, and it has no existing request, rolled-back value or tax.
 * CashoutApproveActionLogic.CompulsoryCashout fills it from the bean and the current user id, then
 * calls CreateTransport once per submit.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts
{
    internal class BLSetPlayerCompulsoryCashoutArgs : ITransportable<TransportLayer.TSetPlayerCompulsoryCashoutArgs>
    {
        /// <summary>
        /// Amount to cash out, taken from the bean's CashoutAmount.
        /// </summary>
        private readonly Money amount;
        private readonly string comment;
        private readonly ICollection<BLPlayerCashoutMean> means;
        private readonly ICollection<BLDepositForCashout> deposits;
        /// <summary>
        /// Player the cashout is forced on; the call identifies the target through this id rather
        /// than through a request.
        /// </summary>
        private readonly BLBaseGUID playerId;
        private readonly string commentToUser;

        public BLSetPlayerCompulsoryCashoutArgs(Money amount,
            string comment, ICollection<BLPlayerCashoutMean> means,
            ICollection<BLDepositForCashout> deposits,
            BLBaseGUID playerId,
            string commentToUser)
        {
            this.amount = amount;
            this.comment = comment;
            this.means = means;
            this.deposits = deposits;
            this.playerId = playerId;
            this.commentToUser = commentToUser;
        }

        /// <summary>
        /// Each field goes through a TLConverter helper. The means and deposits collections become
        /// arrays of their transport types, and the id becomes its transport GUID form.
        /// </summary>
        public TransportLayer.TSetPlayerCompulsoryCashoutArgs CreateTransport()
        {
            return new TransportLayer.TSetPlayerCompulsoryCashoutArgs
            {
                amount = TLConverter.PrepareMoney(amount),
                comment = TLConverter.PrepareString(comment),
                means = TLConverter.PrepareBizObjectListToTransportArray<TransportLayer.TCashoutMean, BLPlayerCashoutMean>(means),
                deposits = TLConverter.PrepareBizObjectListToTransportArray<TransportLayer.TDepositForCashout, BLDepositForCashout>(deposits),
                playerId = TLConverter.PrepareGuid(playerId),
                commentToUser = TLConverter.PrepareString(commentToUser)
            };
        }
    }
}
