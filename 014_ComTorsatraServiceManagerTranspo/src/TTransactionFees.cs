/*
 * Holds the full fee table: fee rules, related payment systems and an optional last modification
 * date.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTransactionFees : TBaseTransportObject
    {
        public TTransactionFee[] fees;
        public DateTime? modificationDate;
        public TTransactionFeePaymentSystem[] paymentSystems;
    }
}
