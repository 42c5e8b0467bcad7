/*
 * Gives the shared transfer form player-specific label texts. The constructor sets the initial
 * labels, and the two overrides rebuild them for a given currency code.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToPlayers
{
    class TransferToPlayerForm : TransferForm
    {
        private const string PLAYER = "Player:";
        private const string REFERRED_PLAYERS_BALANCE = "Player's Balance:";
        private const string REFERRED_PLAYERS_CURRENCY_CODE_BALANCE = "Player's {0} Balance:";
        private const string REFERRED_PLAYERS_CASH_BALANCE = "Available Player's Cash Balance:";
        private const string REFERRED_PLAYERS_CURRENCY_CODE_CASH_BALANCE = "Available Player's {0} Cash Balance:";

        public TransferToPlayerForm(TransferBean bean) : base(bean)
        {
            SetReferredUserText(PLAYER);
            SetReferredUserBalanceText(REFERRED_PLAYERS_BALANCE);
        }

        /// <summary>
        /// A null or empty code keeps the plain label, while a code such as EUR gives "Player's EUR
        /// Balance:".
        /// </summary>
        protected override string GetReferredUserBalanceText(string currencyCode)
        {
            return string.IsNullOrEmpty(currencyCode) ? REFERRED_PLAYERS_BALANCE : string.Format(REFERRED_PLAYERS_CURRENCY_CODE_BALANCE, currencyCode);
        }

        /// <summary>
        /// Follows the same rule for the available cash label, so EUR gives "Available Player's EUR
        /// Cash Balance:".
        /// </summary>
        protected override string GetAvailableCashText(string currencyCode)
        {
            return string.IsNullOrEmpty(currencyCode) ? REFERRED_PLAYERS_CASH_BALANCE : string.Format(REFERRED_PLAYERS_CURRENCY_CODE_CASH_BALANCE, currencyCode);
        }
    }
}
