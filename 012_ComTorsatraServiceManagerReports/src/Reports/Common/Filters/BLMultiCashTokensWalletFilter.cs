/*
 * Abstract base for report filters that hold several wallets chosen through the general currency
 * selector. InitFilter turns the selected wallet ids into a GUID array on the transport object,
 * which must be a TWalletsFilter or a subtype. It then returns BLReportBaseFilter's InitFilter
 * result. Subclasses build the transport object.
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
    /// Фильтр запроса общего отчета в разрезе кошельков.
    /// </summary>
    [Serializable()]
    internal abstract class BLMultiCashTokensWalletFilter : BLReportBaseFilter
    {
        /// <summary>
        /// Takes false here, where the single-wallet tokens filter passes true to the same
        /// attribute.
        /// </summary>
        [GeneralCurrencySelector(false)]
        WalletGroupedMultiSelector wallets = null;

        protected BLMultiCashTokensWalletFilter(IServer server) : base(server) { }
        protected BLMultiCashTokensWalletFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }
        protected BLMultiCashTokensWalletFilter() { }

        /// <summary>
        /// GetSelectedIds is called on wallets directly, so Wallets must be assigned first. The ids
        /// are stored before chaining to the base.
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            ((TWalletsFilter)baseFilter).wallets = TLConverter.PrepareGUIDArray(wallets.GetSelectedIds());
            return base.InitFilter(baseFilter);
        }

        [DisplayText("Currency")]
        [FilterCategory()]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public WalletGroupedMultiSelector Wallets
        {
            get { return wallets; }
            set { wallets = value; }
        }
    }
}
