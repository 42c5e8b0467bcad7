/*
 * Filter for reports over a time period and a set of external wallets. GetTransport creates a
 * TWalletsRepPeriodFilter, and InitFilter turns the selected wallet ids into a GUID array on it.
 * InitFilter then chains to the period filter's InitFilter. The cash operation-list subclass
 * reuses this InitFilter with its own transport type.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
    [NoPaging()]
    [ClassVersion("1.3")]
    [Serializable()]
    internal class BLCashWalletsRepPeriodFilter : BLRepPeriodWithTimeFilter
    {
        /// <summary>
        /// A multi-selector, unlike the single-wallet filters' field, so several wallets can be
        /// chosen at once.
        /// </summary>
        [CurrencySelector(ServiceManager.Reports.Common.WalletAttribute.External)]
        WalletGroupedMultiSelector wallets = null;

        protected BLCashWalletsRepPeriodFilter(ServiceManager.BizLogic.IServer server) : base(server) { }
        protected BLCashWalletsRepPeriodFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }
        protected BLCashWalletsRepPeriodFilter() { }

        /// <summary>
        /// Возвращает TL-объект заполненный данными
        /// </summary>
        public override object GetTransport()
        {
            TWalletsRepPeriodFilter tFilter = new TWalletsRepPeriodFilter();
            InitFilter(tFilter);

            return tFilter;
        }

        /// <summary>
        /// GetSelectedIds is called on wallets directly, so Wallets must be assigned first; a null
        /// field throws NullReferenceException. The ids are stored before chaining, so the base
        /// finds them already set.
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            ((TWalletsRepPeriodFilter)baseFilter).wallets = TLConverter.PrepareGUIDArray(wallets.GetSelectedIds());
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

        public override string[] GetOrderProperties()
        {
            // The period comes before the wallets here, the reverse of the single-wallet
            // accounting filters.
            return new string[] { "ReportPeriodWithTime", "Wallets" };
        }
    }
}
