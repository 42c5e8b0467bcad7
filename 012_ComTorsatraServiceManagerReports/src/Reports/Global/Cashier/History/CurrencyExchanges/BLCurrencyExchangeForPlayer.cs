/*
 * Report row for the player view: it uses the base constructor as is and orders the columns
 * starting with ShortId and PlayerLogin.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.CurrencyExchanges
{
    [ClassVersion("1.3")]
    [Serializable]
    internal class BLCurrencyExchangeForPlayer : BLCurrencyExchange
    {
        protected BLCurrencyExchangeForPlayer(TWalletExchange currencyExchange, IServer server) : base(currencyExchange, server)
        {
        }
        /// <summary>
        /// Uses PlayerLogin, the plain login text, in place of the UserLogin link that the general
        /// row lists.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[] { "ShortId", "PlayerLogin", "Date", "ExchangeType", "SourceCurrencyCode", "SourceAmount", "TargetCurrencyCode", "TargetAmount", "Details" };
        }

        protected BLCurrencyExchangeForPlayer()
        {
        }
    }
}
