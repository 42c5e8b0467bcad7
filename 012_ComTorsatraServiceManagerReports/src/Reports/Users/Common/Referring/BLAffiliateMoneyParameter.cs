/*
 * An affiliate parameter that holds a money amount and its wallet, and exposes the amount through
 * the base class's Percent property. The wallet's currency code is appended to the label so the
 * unit shows next to the value.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Referring
{
    internal class BLAffiliateMoneyParameter : BLBaseAffiliatePercentParameter<TAffiliateMoneyParameter>
    {
        private decimal amount;
        private readonly BLBaseGUID walletId;

        protected BLAffiliateMoneyParameter(TAffiliateMoneyParameter transport, IServer server) : base(transport)
        {
            Money money = TLConverter.GetMoney(transport.amount, false);
            amount = money.Value;
            walletId = money.Wallet;
            // An empty wallet gives "UNKNOWN_CURRENCY"; otherwise a label such as "Bonus" becomes
            // "Bonus, " plus the wallet's code.
            string currencyCode = money.Wallet.IsEmpty ? "UNKNOWN_CURRENCY" : SessionDataCache.Instance[server].GetWalletCurrencyCode(money.Wallet);
            parameter += ", " + currencyCode;
        }

        /// <summary>
        /// Percent carries the money amount, so editors change the amount through it.
        /// </summary>
        public override decimal Percent
        {
            get => amount;
            set => amount = value;
        }

        /// <summary>
        /// No bounds, unlike the percent variant, which allows 0 to 100.
        /// </summary>
        public override BLDecimalRange Limits => null;

        protected override TAffiliateMoneyParameter ConverToTransport()
        {
            var transport = new TAffiliateMoneyParameter();
            InitTransport(transport);
            // The wallet read at load is sent back unchanged; only the amount can change.
            transport.amount = TLConverter.PrepareMoney(System.Convert.ToDecimal(amount), walletId);
            return transport;
        }
    }
}
