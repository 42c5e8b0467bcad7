/*
 * Filter for the general currency exchange report. It supplies the abstract Wallets property from
 * a field that carries the general currency selector attribute, and it adds a player short ID
 * filter. Its InitFilter override, which the base GetTransport calls last, writes the short IDs
 * into the transport filter and then passes control to the base InitFilter.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.CurrencyExchanges
{
    [Paging]
    [ClassVersion("1.5")]
    [Serializable]
    internal class BLCurrencyExchangeFilter : BaseCurrencyExchangeReportFilter
    {
        protected BLCurrencyExchangeFilter()
        {
        }

        protected BLCurrencyExchangeFilter(IServer server) : base(server)
        {
        }

        protected BLCurrencyExchangeFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        [CommonCategory]
        [DisplayText("Wallet")]
        public override WalletGroupedMultiSelector Wallets
        {
            get { return wallets; }
            set { wallets = value; }
        }

        [CommonCategory]
        [DisplayText("Short ID")]
        [EditMaskString(EditMaskKeys.PlayerShortId)]
        [UploadFilterDataText("short IDs")]
        [Feature(FeatureKeys.SHORT_ID)]
        public UploadFilterData<int?> PlayerShortId
        {
            get { return playerShortId; }
            set { playerShortId = value; }
        }

        /// <summary>
        /// The selector attribute on this field picks the wallet list; the agent filter uses a
        /// different attribute on its own field.
        /// </summary>
        [GeneralCurrencySelectorAttribute(false)]
        private WalletGroupedMultiSelector wallets;
        [QueryFilterSelector(QueryFilterTypeKey.PlayerShortId)]
        private UploadFilterData<int?> playerShortId;

        /// <summary>
        /// GetTransport creates a TCurrencyExchangeFilter and passes it here, so the cast holds on
        /// that path. A new TPlayerShortId is created on every call before SetUploadFilterData
        /// fills it from PlayerShortId.
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            var filter = (TCurrencyExchangeFilter)baseFilter;
            filter.userShortId = new TPlayerShortId();
            SetUploadFilterData(PlayerShortId, filter.userShortId);

            return base.InitFilter(baseFilter);
        }

        public override string[] GetOrderProperties()
        {
            return new [] {"DateRange", "Wallets", "WalletsFilterType", "UserLogin", "PlayerShortId", "PocketType"};
        }
    }
}
