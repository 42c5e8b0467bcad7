/*
 * Holds the values of one remote game session as a mutable bag: Money amounts for the buy-ins and
 * payout, plain decimals for bets, win and house revenue, and the player, game, remote system,
 * wallet type, currency code and a format provider kept alongside them. Every property only reads
 * or writes its backing field, with no checks, conversion or events, so nothing here keeps the
 * amounts consistent with one another. The two public delegate fields let a holder attach
 * behaviour to the bean, but the bean never invokes them itself.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGameSession
{
    internal class RemoteGameSessionBean
    {
        private string playerNickname;

        private DateTime startDate;

        /// <summary>
        /// Buy-ins and payout are Money, while the bet, win and revenue figures below are raw
        /// decimal, so the two groups cannot be mixed without conversion.
        /// </summary>
        private Money buyIn;

        private Money bonusBuyIn;

        private Money gameBonusBuyIn;

        private Money payout;

        /// <summary>
        /// This auto-property has no backing field, unlike the rest, defaults to false, and nothing
        /// in the bean reads it.
        /// </summary>
        public bool SeamlessWalletFeatureEnabled { get; set; }

        private decimal bet;

        private decimal bonusBet;

        private decimal gameBonusBet;

        private decimal win;

        private decimal houseRevenue;

        private string comment;

        private string game;

        private string remoteSystem;

        private bool isCasinoGame;

        private BLWalletType selectedWalletType;

        private string currencyCode;

        /// <summary>
        /// This value is only stored; the bean does no formatting with it or with CurrencyCode.
        /// </summary>
        private IFormatProvider formatProvider;

        public string PlayerNickname
        {
            get { return playerNickname; }

            set { playerNickname = value; }
        }

        public DateTime StartDate
        {
            get { return startDate; }

            set { startDate = value; }
        }

        public Money BuyIn
        {
            get { return buyIn; }

            set { buyIn = value; }
        }

        public Money BonusBuyIn
        {
            get { return bonusBuyIn; }

            set { bonusBuyIn = value; }
        }

        public Money GameBonusBuyIn
        {
            get { return gameBonusBuyIn; }

            set { gameBonusBuyIn = value; }
        }

        public decimal HouseRevenue
        {
            get { return houseRevenue; }

            set { houseRevenue = value; }
        }

        public string Comment
        {
            get { return comment; }

            set { comment = value; }
        }

        public decimal Bet
        {
            get { return bet; }

            set { bet = value; }
        }

        public decimal BonusBet
        {
            get { return bonusBet; }

            set { bonusBet = value; }
        }

        public decimal GameBonusBet
        {
            get { return gameBonusBet; }

            set { gameBonusBet = value; }
        }

        public decimal Win
        {
            get { return win; }

            set { win = value; }
        }

        public string Game
        {
            get { return game; }

            set { game = value; }
        }

        public string RemoteSystem
        {
            get { return remoteSystem; }

            set { remoteSystem = value; }
        }

        public bool IsCasinoGame
        {
            get { return isCasinoGame; }

            set { isCasinoGame = value; }
        }

        public BLWalletType SelectedWalletType
        {
            get { return selectedWalletType; }

            set { selectedWalletType = value; }
        }

        public string CurrencyCode
        {
            get { return currencyCode; }

            set { currencyCode = value; }
        }

        public IFormatProvider FormatProvider
        {
            get { return formatProvider; }

            set { formatProvider = value; }
        }

        public Money Payout
        {
            get { return payout; }

            // Assigning Payout does not call PayoutChanged.
            set { payout = value; }
        }

        /// <summary>
        /// These are public fields rather than events, so any holder can replace or invoke them;
        /// both are null until assigned, and invoking an unassigned one throws
        /// NullReferenceException.
        /// </summary>
        public Action PayoutChanged;

        public Func<bool> Save;
    }
}
