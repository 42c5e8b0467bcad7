/*
 * Request arguments that carry an operation type, payment system and user, converted into a
 * TResetUserTransactionFeesArgs transport object for the call that resets a user's transaction
 * fees.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers
{
    internal class BLResetUserTransactionFeesArgs : ITransportable<TResetUserTransactionFeesArgs>
    {
        private readonly BLBaseGUID operationType;
        private readonly BLBaseGUID paymentSystem;
        private readonly BLUser user;

        public BLResetUserTransactionFeesArgs(BLBaseGUID operationType, BLBaseGUID paymentSystem, BLUser user)
        {
            this.operationType = operationType;
            this.paymentSystem = paymentSystem;
            this.user = user;
        }

        /// <summary>
        /// Builds a new transport object on each call, converting each field with TLConverter in
        /// the same way as the other fee request arguments.
        /// </summary>
        public TResetUserTransactionFeesArgs CreateTransport()
        {
            return new TResetUserTransactionFeesArgs
            {
                operationType = TLConverter.PrepareGuid(operationType),
                paymentSystem = TLConverter.PrepareGuid(paymentSystem),
                user = TLConverter.PrepareUser(user)
            };
        }
    }
}
