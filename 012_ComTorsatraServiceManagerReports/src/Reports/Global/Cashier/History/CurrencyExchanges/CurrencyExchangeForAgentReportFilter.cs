/*
 * Filter for the agent view of the report. It supplies Wallets from a field whose selector
 * attribute takes external wallets and keeps the base class order list and transport building.
 * With no InitFilter override, it sends no short ID filter.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.CurrencyExchanges
{
    [Paging]
    [ClassVersion("1.2")]
    [Serializable]
    internal class CurrencyExchangeForAgentReportFilter : BaseCurrencyExchangeReportFilter
    {
        /// <summary>
        /// Its selector attribute differs from the general filter's GeneralCurrencySelector field;
        /// this is the only change from the base class.
        /// </summary>
        [CurrencySelector(WalletAttribute.External, false)]
        private WalletGroupedMultiSelector wallets;

        protected CurrencyExchangeForAgentReportFilter(IServer server) : base(server)
        {
        }

        protected CurrencyExchangeForAgentReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        [CommonCategory]
        [DisplayText("Wallet")]
        public override WalletGroupedMultiSelector Wallets
        {
            get { return wallets; }
            set { wallets = value; }
        }

        protected CurrencyExchangeForAgentReportFilter()
        {
        }
    }
}
