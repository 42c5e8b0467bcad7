/*
 * One row of a player's wallet summary report. Its values are copied from a TPlayerWallet
 * transport object when the row is constructed, and it exposes them through read-only properties.
 * The properties marked with DisplayText are the displayed columns, and GetOrderProperties fixes
 * their order. Bonus, game bonus and tournament money columns are tied to feature keys. The
 * currency code is resolved through the session data cache for the row's server. PlayerGuid,
 * WalletType, Preferred and Visible are exposed for the actions that work on the selected wallet.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Wallet;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Summary
{
    [ClassVersion("1.3")]
    internal class BLPlayerWallet : BLReportBase
    {
        private readonly Money balance;
        private readonly Money bonus;
        private readonly Money gameBonus;
        private readonly Money cash;
        private readonly BLBaseGUID playerGuid;
        private readonly string playerLogin;
        private readonly Money tournamentMoney;
        private readonly string currencyCode;
        private readonly BLBaseGUID walletType;
        private readonly WalletStatus walletStatus;

        /// <summary>
        /// Each money value is converted with GetMoney(false). Tournament money instead uses the
        /// overload that also takes Constants.WalletPocket.
        /// </summary>
        protected BLPlayerWallet(TPlayerWallet transport, IServer server) : base(transport, server)
        {
            balance = transport.balance.GetMoney(false);
            bonus = transport.bonus.GetMoney(false);
            gameBonus = transport.gameBonus.GetMoney(false);
            cash = transport.cash.GetMoney(false);
            playerGuid = transport.playerGuid.GetBaseGUID();
            playerLogin = transport.playerLogin;
            tournamentMoney = transport.tournamentMoney.GetMoney(Constants.WalletPocket, false);
            var worldWalletType = transport.walletType.GetBaseGUID();
            // The wallet type GUID is resolved to a currency code through the session data cache
            // for this server, so the cache entry for that server must be available when the row
            // is built.
            currencyCode = SessionDataCache.Instance[server].GetWalletCurrencyCode(worldWalletType);
            walletType = transport.walletType.GetBaseGUID();
            // Preferred and visible are wrapped in a WalletStatus, which supplies the Status text
            // and the two flags exposed below.
            walletStatus = new WalletStatus(transport.preferred, transport.visible);
        }

        /// <summary>
        /// The parameterless constructor leaves every field at its default value: null for the
        /// reference fields.
        /// </summary>
        protected BLPlayerWallet()
        {
        }

        [CommonCategory]
        [DisplayText("Balance")]
        public Money Balance
        {
            get { return balance; }
        }

        [CommonCategory]
        [DisplayText(" - BM"), Feature(FeatureKeys.BONUS_MONEY)]
        public Money Bonus
        {
            get { return bonus; }
        }
        
        [CommonCategory]
        [DisplayText("GB"), Feature(FeatureKeys.GAME_BONUS)]
        public Money GameBonus
        {
            get { return gameBonus; }
        }
       
        [CommonCategory]
        [DisplayText((" - Cash"))]
        public Money Cash
        {
            get { return cash; }
        }

        [CommonCategory]
        [DisplayText("Player")]
        public string PlayerLogin {
            get { return playerLogin; }
        }

        [CommonCategory]
        [DisplayText("Status")]
        public string Status
        {
            get { return walletStatus.Status; }
        }

        [CommonCategory]
        [DisplayText("TM"), Feature(FeatureKeys.TOURNAMENT_MONEY)]
        public Money TournamentMoney
        {
            get { return tournamentMoney; }
        }

        [CommonCategory]
        [DisplayText("Wallet")]
        public string CurrencyCode {
            get { return currencyCode; }
        }

        public BLBaseGUID PlayerGuid {
            get { return playerGuid; }
        }

        public BLBaseGUID WalletType
        {
            get { return walletType; }
        }

        public bool Preferred {
            get { return walletStatus.Preferred; }
        }

        public bool Visible {
            get { return walletStatus.Visible; }
        }

        public override string GetCaption()
        {
            return "Summary";
        }
       
        public override string[] GetOrderProperties()
        {
            // The names are taken with nameof, so renaming a property keeps this order list
            // correct. Login, wallet and status come first, then the money columns.
            return new string[]{nameof(PlayerLogin), nameof(CurrencyCode), nameof(Status), nameof(Balance), nameof(Cash),
                                nameof(Bonus), nameof(GameBonus), nameof(TournamentMoney)
                                };
        }
    }
}
