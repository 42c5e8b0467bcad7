/*
 * Abstract base for report filters that carry one external-wallet selector. Its InitFilter writes
 * the converted wallet onto the transport object and then returns the result of
 * BLReportBaseFilter's InitFilter. Subclasses supply GetTransport and must pass in a TWalletFilter
 * or a subtype, because InitFilter casts to it.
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
    internal abstract class BLCashPreferredWalletFilter : BLReportBaseFilter
    {
        /// <summary>
        /// Unlike the plain single-wallet filter's field, the selector attribute here gets an extra
        /// true argument.
        /// </summary>
        [CurrencySelector(ServiceManager.Reports.Common.WalletAttribute.External, true)]
        WalletGroupedSingleSelector wallet = null;

        protected BLCashPreferredWalletFilter(IServer server) : base(server) { }
        protected BLCashPreferredWalletFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }
        protected BLCashPreferredWalletFilter() { }

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            ((TWalletFilter)baseFilter).wallet = TLConverter.PrepareSelected(wallet);
            // The base result is returned as it is, so whatever object the base gives back reaches
            // the caller.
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
