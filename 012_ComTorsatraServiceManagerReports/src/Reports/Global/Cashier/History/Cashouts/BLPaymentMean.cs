/*
 * Base for payment-mean objects that wrap a transport of type T. It holds the payment system both
 * as a TypesSelector and as a plain GUID, together with the withdrawal currency code.
 */
using System.Diagnostics.CodeAnalysis;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier;


using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts
{
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
    abstract class BLPaymentMean<T> : BLBaseLogicTransportable<T>, IPaymentMean
        where T : TIdentifiableTransportObject
    {
        /// <summary>
        /// The same paymentSystem value feeds both PaymentSystem, looked up through the server with
        /// the named dictionary key, and PaymentSystemId.
        /// </summary>
        protected BLPaymentMean(TGuid paymentSystem, TCurrencyCode withdrawalCurrency, T transport, IServer server)
            :
                base(transport)
        {
            PaymentSystem = TLConverter.GetTypesSelector("SYNTH_PAYMENT_SYSTEMS", server, paymentSystem);

            PaymentSystemId = TLConverterBase.GetBaseGUID(paymentSystem);

            WithdrawalCurrencyCode = CurrencyExtensions.Create(withdrawalCurrency);
        }

        public TypesSelector PaymentSystem { get; private set; }
        public BLBaseGUID PaymentSystemId { get; private set; }

        /// <summary>
        /// The constructor does not set WithdrawalAmount or MinWithdrawalAmount. They keep their
        /// defaults, 0 for MinWithdrawalAmount, until a caller assigns them.
        /// </summary>
        public Money WithdrawalAmount { get; set; }
        public CurrencyCode WithdrawalCurrencyCode { get; private set; }

        public decimal MinWithdrawalAmount { get; set; }
    }
}
