/*
 * Mutable deposit-limit record that travels both ways between client and server. The protected
 * constructor rebuilds it from a received TDepositLimits, the public one starts a new personal
 * limit for a given user, payment system and currency, and ConverToTransport turns it back into
 * TDepositLimits for saving. The five limit values are settable so DepositLimitsActionLogic can
 * copy edited figures onto the record before sending, while payment system, currency and the
 * common flag stay fixed after construction.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositLimits
{
    internal class BLDepositLimitsEditable : BLBaseLogicTransportable<TDepositLimits>
    {
	    private readonly BLUser user;

	    /// <summary>
	    /// IsCommon mirrors the transport's default flag, which marks a shared limit rather than
	    /// one owned by a single player.
	    /// </summary>
	    protected BLDepositLimitsEditable(TDepositLimits transport, IServer server) : base(transport)
        {
            user = TLConverter.GetUser(transport.user, server);
            DepositsAmountLimit = new CurrencyMoney(transport.depositsAmountLimit);
            DepositsNumberLimit = transport.depositsNumberLimit;
            LimitPeriod = transport.limitPeriod;
            MinSingleDepositAmount = new CurrencyMoney(transport.minSingleDepositAmount);
            MaxSingleDepositAmount = new CurrencyMoney(transport.maxSingleDepositAmount);
            PaymentSystemType = TLConverter.GetTypesSelector("SYNTH_PAYMENT_SYSTEMS", server, transport.paymentSystemType);
            // Resolves the full Currency from the session table so its Code can be written back
            // during conversion.
            Currency = new SessionContext(server).SessionData.Currencies[transport.currency.Create()];
	        IsCommon = transport.@default;
        }

        /// <summary>
        /// The five limit values are left unset here; SavePersonal assigns them before the record
        /// is sent. IsCommon is false because this record belongs to one player.
        /// </summary>
        public BLDepositLimitsEditable(BLUser user, BLBaseGUID paymentSystemId, CurrencyCode currencyCode, IServer server)
        {
	        this.user = user;
            PaymentSystemType = new TypesSelector("SYNTH_PAYMENT_SYSTEMS", server, paymentSystemId, true);
            Currency = new SessionContext(server).SessionData.Currencies[currencyCode];
            IsCommon = false;
        }

		public CurrencyMoney DepositsAmountLimit { get; set; }

		public int DepositsNumberLimit { get; set; }

		public int LimitPeriod { get; set; }

		public CurrencyMoney MinSingleDepositAmount { get; set; }

        public CurrencyMoney MaxSingleDepositAmount { get; set; }

		public TypesSelector PaymentSystemType { get; }

		public Currency Currency { get; }

		public bool IsCommon { get; }

        /// <summary>
        /// Builds the outgoing record from the current property values; the user comes from the
        /// private field and IsCommon goes back as the default flag.
        /// </summary>
        protected override TDepositLimits ConverToTransport()
        {
	        return new TDepositLimits
	        {
		        depositsAmountLimit = DepositsAmountLimit.CreateTransport(),
		        depositsNumberLimit = DepositsNumberLimit,
		        limitPeriod = LimitPeriod,
		        minSingleDepositAmount = MinSingleDepositAmount.CreateTransport(),
                maxSingleDepositAmount = MaxSingleDepositAmount.CreateTransport(),
		        paymentSystemType = TLConverter.PrepareSelected(PaymentSystemType),
		        currency = Currency.Code.ConvertToTransport(),
                user = TLConverter.PrepareUser(user),
                @default = IsCommon,
	        };
        }
    }
}
