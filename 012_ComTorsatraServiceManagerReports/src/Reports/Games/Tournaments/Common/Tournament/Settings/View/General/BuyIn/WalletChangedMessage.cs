/*
 * An immutable message that pairs the selected pocket wallet with a money format.
 * DealMakingViewModel receives it to decide whether the chosen wallet is play money.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.BuyIn
{
    internal class WalletChangedMessage
    {
        public WalletChangedMessage(PocketWallet pocketWallet, IMoneyFormat moneyFormat)
        {
            PocketWallet = pocketWallet;
            MoneyFormat = moneyFormat;
        }

        /// <summary>
        /// May be null; DealMakingViewModel treats a null pocket wallet as not play money.
        /// </summary>
        public PocketWallet PocketWallet { get; }
        public IMoneyFormat MoneyFormat { get; }
    }
}
