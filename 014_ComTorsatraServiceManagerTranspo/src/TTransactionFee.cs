/*
 * One fee rule keyed by payment system, operation type, currency and optional user, with flat,
 * percent, minimum and maximum fees and lower and upper bounds.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTransactionFee : TBaseTransportObject
    {
        public TCurrencyCode currency;
        public bool currencyActive;
        /// <summary>
        /// The @ prefix escapes the C# keyword default.
        /// </summary>
        public bool @default;
        public TDecimal flatFee;
        public TDecimal lowerBound;
        public TDecimal maxFee;
        public TDecimal minFee;
        public TGuid operationType;
        public TGuid paymentSystem;
        public TDecimal percentFee;
        public TDecimal upperBound;
        public TUser user;
    }
}
