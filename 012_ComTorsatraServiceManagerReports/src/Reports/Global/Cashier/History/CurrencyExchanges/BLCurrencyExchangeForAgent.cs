/*
 * Report row for the agent view: it uses the base constructor as is and changes only the column
 * order, which starts with AgentLogin.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.CurrencyExchanges
{
    [ClassVersion("1.1")]
    [Serializable]
    internal class BLCurrencyExchangeForAgent : BLCurrencyExchange
    {
        protected BLCurrencyExchangeForAgent(TWalletExchange currencyExchange, IServer server) : base(currencyExchange, server)
        {
        }

        /// <summary>
        /// Only the seven columns named here are ordered; Details, Face, ShortId and the user
        /// columns are left out.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[] { "AgentLogin", "Date", "ExchangeType", "SourceCurrencyCode", "SourceAmount", "TargetCurrencyCode", "TargetAmount" };
        }

        protected BLCurrencyExchangeForAgent()
        {
        }
    }
}
