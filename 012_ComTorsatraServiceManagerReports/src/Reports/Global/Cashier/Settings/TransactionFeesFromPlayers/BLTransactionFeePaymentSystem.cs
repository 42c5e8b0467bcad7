/*
 * Converts a TTransactionFeePaymentSystem transport into a payment system GUID together with the
 * currencies and operation types it supports.
 */
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers
{
    /// <summary>
    /// Immutable after construction; every list is read-only.
    /// </summary>
    internal class BLTransactionFeePaymentSystem
    {
        /// <summary>
        /// Currencies, operation type GUIDs and the payment system GUID are each converted by a
        /// helper, with no checks or filtering here.
        /// </summary>
        public BLTransactionFeePaymentSystem(TTransactionFeePaymentSystem transactionFeePaymentSystem)
        {
            Currencies = CurrencyExtensions.Create(transactionFeePaymentSystem.currencies);
            OperationTypes = TLConverterBase.GetGUIDsList(transactionFeePaymentSystem.operationTypes);
            Guid = TLConverterBase.GetBaseGUID(transactionFeePaymentSystem.guid);
        }

        public IReadOnlyList<CurrencyCode> Currencies { get; }

        public IReadOnlyList<BLBaseGUID> OperationTypes { get; }

        public BLBaseGUID Guid { get; }
    }
}
