/*
 * Adds a currency wallet selection to the accounting period filter. That selector is configured to
 * omit the user-preferred option. GetTransport creates a TAccountingFilter and calls InitFilter,
 * which writes the wallet. The base chain then writes the rest; at the BLBaseRepPeriodFilter level
 * this is the reporting period and, when present, the id list. The Currency property carries the
 * multiple-general-wallets feature key.
 */
using System;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
    /// <summary>
    /// Base filter for player, admin and operator accounting filter
    /// </summary>
    [Serializable]
    [NoPaging]
    [ClassVersion("1.1")]
    internal class BLAccountingFilter : AccountingFilter
    {
        /// <summary>
        /// The selector offers no user-preferred entry.
        /// </summary>
        [GeneralCurrencySelector(showUserPreferred: false)]
        private Reports.Common.CurrencyFilter.WalletGroupedSingleSelector wallet;
        
        protected BLAccountingFilter(IServer server) : base(server)
        {
        }

        protected BLAccountingFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        public override object GetTransport()
        {
            TAccountingFilter accFil = new TAccountingFilter();
            InitFilter(accFil);
            return accFil;
        }

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            // The cast requires a TAccountingFilter. Subclasses that pass a different transport
            // type fail here with InvalidCastException.
            TAccountingFilter accF = (TAccountingFilter) baseFilter;
            accF.wallet = TLConverter.PrepareSelected(wallet);
            // The wallet is set before this call. The base steps write separate fields such as
            // reportPeriod and idList.
            base.InitFilter(accF);

            return accF;
        }

        #region Properties

        [FilterCategory]
        [DisplayText("Currency")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public Reports.Common.CurrencyFilter.WalletGroupedSingleSelector Wallet
        {
            get => wallet;
            set => wallet = value;
        }
        #endregion

        /// <summary>
        /// ReportPeriodWithTime is defined by AccountingFilter. These strings must match real
        /// property names.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "Wallet", "ReportPeriodWithTime",
            };
        }
        
        protected BLAccountingFilter()
        {
        }
    }
}
