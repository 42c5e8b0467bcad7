/*
 * Filter for the single-user view of the report. It inherits the wallets, short ID and transport
 * building of BLCurrencyExchangeFilter and changes only the order list, which leaves out the user
 * login and short ID entries.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.CurrencyExchanges
{
    [Paging]
    [ClassVersion("1.4")]
    [Serializable]
    internal class BLCurrencyExchangeForUserFilter : BLCurrencyExchangeFilter
    {
        protected BLCurrencyExchangeForUserFilter(IServer server) : base(server)
        {
        }

        protected BLCurrencyExchangeForUserFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        /// <summary>
        /// UserLogin and PlayerShortId are not listed, but the inherited GetTransport and
        /// InitFilter still copy both into the transport filter.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[] { "DateRange", "Wallets", "WalletsFilterType", "PocketType" };
        }

        protected BLCurrencyExchangeForUserFilter()
        {
        }
    }
}
