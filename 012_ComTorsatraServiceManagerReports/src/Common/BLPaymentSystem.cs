/*
 * Wraps a transport payment system as a read-only business object, converting its type and
 * payment-means type to BLBaseGUID and copying the fee and manual-deposit flags and both names;
 * Name picks which name to show.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    public class BLPaymentSystem : BLBaseIdentifiableObject<TPaymentSystem>
    {
        public BLPaymentSystem(TPaymentSystem paymentSystem) : base(paymentSystem)
        {
            Type = TLConverterBase.GetBaseGUID(paymentSystem.type);
            GetFeeFromPayee = paymentSystem.getFeeFromPayee;
            ManualDepositAllowed = paymentSystem.manualDepositAllowed;
            TypeName = paymentSystem.typeName;
            CustomName = paymentSystem.customName;
            PaymentMeansType = TLConverterBase.GetBaseGUID(paymentSystem.paymentMeansType);
        }

        public BLBaseGUID Type { get; }
        public BLBaseGUID PaymentMeansType { get; }
        public bool GetFeeFromPayee { get; }
        public bool ManualDepositAllowed { get; }
        public string TypeName { get; }
        public string CustomName { get; }

        /// <summary>
        /// Returns CustomName when it is neither null nor empty, otherwise TypeName even if that is
        /// null; for example CustomName "" with TypeName "Card" gives "Card".
        /// </summary>
        public string Name
        {
            get
            {
                if(!string.IsNullOrEmpty(CustomName))
                {
                    return CustomName;
                }

                return TypeName;
            }
        }
    }
}
