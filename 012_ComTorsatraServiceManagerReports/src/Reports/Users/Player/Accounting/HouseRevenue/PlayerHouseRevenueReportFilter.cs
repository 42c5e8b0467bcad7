/*
 * Filter for the house revenue report: one currency selector on top of the accounting filter's own
 * settings, sent to the server as a TAccountingFilter. GetTransport creates the empty transport
 * and InitFilter fills it in two steps, the wallet here and then everything the base filter sets.
 * The class is serializable through the base serialization constructor and is marked to load
 * without paging.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Accounting.HouseRevenue
{
    [Serializable]
    [NoPaging]
    [ClassVersion("1.1")]
    class PlayerHouseRevenueReportFilter : AccountingFilter
    {
        /// <summary>
        /// Only wallets marked Accountable are offered, for every game meta type; the property
        /// below is gated by the multiple general wallets feature.
        /// </summary>
        [CurrencySelector(WalletAttribute.Accountable, GameMetaType.All)] private WalletGroupedSingleSelector wallet;

        protected PlayerHouseRevenueReportFilter(IServer server) : base(server)
        {
        }

        protected PlayerHouseRevenueReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected PlayerHouseRevenueReportFilter()
        {
        }

        [FilterCategory]
        [DisplayText("Currency")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public WalletGroupedSingleSelector Wallet
        {
            get { return wallet; }
            set { wallet = value; }
        }

        /// <summary>
        /// Always builds a new TAccountingFilter, so each call gives a fresh transport object that
        /// no earlier call shares.
        /// </summary>
        public override object GetTransport()
        {
            var result = new TAccountingFilter();
            InitFilter(result);
            return result;
        }

        /// <summary>
        /// The cast throws InvalidCastException for any transport other than TAccountingFilter. The
        /// wallet is written first, and the same object is then handed to the base so it can fill
        /// its own fields and return it.
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            var filter = (TAccountingFilter)baseFilter;
            filter.wallet = TLConverter.PrepareSelected(wallet);
            return base.InitFilter(filter);
        }

        
        /// <summary>
        /// Puts the currency selector before the report period in the filter editor.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
                   {
                       "Wallet",
                       "ReportPeriodWithTime",
                   };
        }
        
    }
}
