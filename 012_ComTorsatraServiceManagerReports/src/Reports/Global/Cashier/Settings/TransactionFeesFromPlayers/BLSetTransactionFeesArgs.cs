/*
 * Request arguments for saving transaction fees: an operation type, payment system, user, a
 * collection of fee settings and a flag to delete all users' fees. CreateTransport converts each
 * of them into a TSetTransactionFeesArgs transport object.
 */
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers
{
    internal class BLSetTransactionFeesArgs : ITransportable<TSetTransactionFeesArgs>
    {
        private readonly BLBaseGUID operationType;
        private readonly BLBaseGUID paymentSystem;
        /// <summary>
        /// Each entry converts itself through its own CreateTransport when the list is turned into
        /// a transport array.
        /// </summary>
        private readonly ICollection<BLTransactionFeeSettings> fees;
        private readonly BLUser user;
        /// <summary>
        /// Passed to the transport unchanged; the fee settings are held separately in fees.
        /// </summary>
        private readonly bool deleteAllUsersFees;

        public BLSetTransactionFeesArgs(BLBaseGUID operationType, BLBaseGUID paymentSystem, ICollection<BLTransactionFeeSettings> fees, BLUser user, bool deleteAllUsersFees)
        {
            this.operationType = operationType;
            this.paymentSystem = paymentSystem;
            this.fees = fees;
            this.user = user;
            this.deleteAllUsersFees = deleteAllUsersFees;
        }

        /// <summary>
        /// The fees collection becomes a TTransactionFee array through
        /// PrepareBizObjectListToTransportArray; the GUIDs and user go through the same converters
        /// as in the other fee request arguments.
        /// </summary>
        public TSetTransactionFeesArgs CreateTransport()
        {
            return new TSetTransactionFeesArgs
            {
                operationType = TLConverter.PrepareGuid(operationType),
                paymentSystem = TLConverter.PrepareGuid(paymentSystem),
                fees = TLConverter.PrepareBizObjectListToTransportArray<TTransactionFee, BLTransactionFeeSettings>(fees),
                user = TLConverter.PrepareUser(user),
                deleteAllUsersFees = deleteAllUsersFees
            };
        }
    }
}
