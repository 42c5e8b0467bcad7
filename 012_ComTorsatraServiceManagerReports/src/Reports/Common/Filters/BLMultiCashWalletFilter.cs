/*
 * Abstract base for report filters that hold several external wallets. InitFilter turns the
 * selected ids into a GUID array on the transport object, which must be a TWalletsFilter or a
 * subtype. It then returns BLReportBaseFilter's InitFilter result. The class differs from the
 * tokens variant only in the selector attribute on its field.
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
    internal abstract class BLMultiCashWalletFilter : BLReportBaseFilter
    {
        /// <summary>
        /// Limited to external wallets by the attribute, and null until assigned through Wallets.
        /// </summary>
        [CurrencySelector(ServiceManager.Reports.Common.WalletAttribute.External)]
        WalletGroupedMultiSelector wallets = null;

        protected BLMultiCashWalletFilter(IServer server) : base(server) { }
        protected BLMultiCashWalletFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }
        protected BLMultiCashWalletFilter() { }

        /// <summary>
        /// GetSelectedIds is called on wallets directly, so Wallets must be assigned first. The
        /// cast throws if the transport object is not a TWalletsFilter.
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
