/*
 * Request arguments that carry an operation type, payment system and user, converted into a
 * TGetTransactionFeesForEditArgs transport object for the call that loads fees for editing.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers
{
    internal class BLGetTransactionFeesForEditArgs : ITransportable<TGetTransactionFeesForEditArgs>
    {
        private readonly BLBaseGUID operationType;
        private readonly BLBaseGUID paymentSystem;
        private readonly BLUser user;

        public BLGetTransactionFeesForEditArgs(BLBaseGUID operationType, BLBaseGUID paymentSystem, BLUser user)
        {
            this.operationType = operationType;
            this.paymentSystem = paymentSystem;
            this.user = user;
        }

        /// <summary>
        /// Builds a new transport object on each call, converting each field with TLConverter: the
        /// two GUIDs through PrepareGuid and the user through PrepareUser.
        /// </summary>
        public TGetTransactionFeesForEditArgs CreateTransport()
        {
            return new TGetTransactionFeesForEditArgs
            {
                operationType = TLConverter.PrepareGuid(operationType),
                paymentSystem = TLConverter.PrepareGuid(paymentSystem),
                user = TLConverter.PrepareUser(user)
            };
        }
    }
}
