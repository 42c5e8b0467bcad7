/*
 * Same shape as the cash preferred-wallet filter, but the wallet field uses the general currency
 * selector instead of the external-wallet one. InitFilter casts the incoming transport object to
 * TWalletFilter and stores the converted wallet. It then returns BLReportBaseFilter's InitFilter
 * result. Concrete subclasses create the transport object.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
    /// <summary>
    /// Фильтр для содержащий кошелёк по умолчанию.
    /// </summary>
    [Serializable()]
    internal abstract class BLCashTokensPreferredWalletFilter : BLReportBaseFilter
    {
        /// <summary>
        /// Takes true here, while the multi-wallet tokens filter passes false to the same selector
        /// attribute.
        /// </summary>
        [GeneralCurrencySelector(true)]
        WalletGroupedSingleSelector wallet = null;

        protected BLCashTokensPreferredWalletFilter(IServer server) : base(server) { }
        protected BLCashTokensPreferredWalletFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }
        protected BLCashTokensPreferredWalletFilter() { }

        /// <summary>
        /// A transport object that is not a TWalletFilter or a subtype throws InvalidCastException
        /// in the cast below.
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            ((TWalletFilter)baseFilter).wallet = TLConverter.PrepareSelected(wallet);
            return base.InitFilter(baseFilter);
        }

        [DisplayText("Currency")]
        [FilterCategory()]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public WalletGroupedSingleSelector Wallet
        {
            get { return wallet; }
            set { wallet = value; }
        }
    }
}
