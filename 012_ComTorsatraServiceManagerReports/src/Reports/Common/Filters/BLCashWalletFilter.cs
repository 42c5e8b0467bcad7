/*
 * Concrete filter for reports keyed by one external wallet and nothing else. GetTransport builds a
 * TWalletFilter and lets InitFilter fill it. InitFilter writes the wallet and returns that same
 * object directly, rather than chaining to BLReportBaseFilter's InitFilter.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
    [NoPaging()]
    [ClassVersion("1.1")]
    [Serializable()]
    internal class BLCashWalletFilter : BLReportBaseFilter
    {
        /// <summary>
        /// Single-wallet selector limited to external wallets, and null until assigned through
        /// Wallet.
        /// </summary>
        [CurrencySelector(ServiceManager.Reports.Common.WalletAttribute.External)]
        WalletGroupedSingleSelector wallet = null;

        protected BLCashWalletFilter(ServiceManager.BizLogic.IServer server) : base(server) { }
        protected BLCashWalletFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }
        protected BLCashWalletFilter() { }

        public override object GetTransport()
        {
            TWalletFilter tFilter = new TWalletFilter();
            InitFilter(tFilter);

            return tFilter;
        }

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            // Any subclass that overrides GetTransport must pass in a TWalletFilter or a subtype,
            // or this cast throws.
            TWalletFilter tFilter = (TWalletFilter)baseFilter;
            tFilter.wallet = TLConverter.PrepareSelected(wallet);

            return tFilter;
        }

        [DisplayText("Currency")]
        [FilterCategory()]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public WalletGroupedSingleSelector Wallet
        {
            get { return wallet; }
            set { wallet = value; }
        }

        public override string[] GetOrderProperties()
        {
            // A single entry, matching the single property this filter exposes.
            return new string[] { "Wallet" };
        }

    }
}
