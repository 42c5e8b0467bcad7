/*
 * Wraps a TTransactionFees transport: it builds a fee settings object for each fee, converts the
 * modification date, and indexes the payment systems by their GUID for lookup.
 */
using System.Collections.Generic;
using System.Linq;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers
{
    internal class BLTransactionFees
    {
        public BLTransactionFees(TTransactionFees transport, IServer server)
        {
            // Keeps the order of the transport's fees and does no sorting.
            Fees = transport.fees.Select(transactionFee => new BLTransactionFeeSettings(transactionFee)).ToList();
            ModificationDate = TLConverterBase.GetDateTime(transport.modificationDate);
            // Keyed by each payment system's Guid; two entries with equal GUIDs make ToDictionary
            // throw an exception.
            PaymentSystems = transport.paymentSystems.Select(transactionFeePaymentSystem => new BLTransactionFeePaymentSystem(transactionFeePaymentSystem)).ToDictionary(transactionFeePaymentSystem => transactionFeePaymentSystem.Guid);
        }

        public IReadOnlyList<BLTransactionFeeSettings> Fees { get; }

        public System.DateTime ModificationDate { get; }

        public IReadOnlyDictionary<BLBaseGUID, BLTransactionFeePaymentSystem> PaymentSystems { get; }
    }
}
