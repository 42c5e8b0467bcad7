/*
 * Builds one row of the player detailed transaction history report on top of the shared detailed
 * transaction history base. The base constructor converts the transport record first. This
 * constructor then assembles a single display string, InitialBalanceBonus, from the initial
 * balances, adding a segment only for each feature the server reports as enabled. The other
 * properties expose the operation identifier and user fields, and GetOrderProperties gives the
 * column order by property name.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.DetailedTransactionHistory;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.DetailedTransactionHistory
{
    [ClassVersion("1.7")]
    internal class BLPlayerDetailedTransactionHistory : BLDetailedTransactionHistory
    {
        protected BLPlayerDetailedTransactionHistory() { /*empty*/ }

        protected BLPlayerDetailedTransactionHistory(TDetailedTransactionHistory transport, IServer server)
            : base(transport, server)
        {
            // Cash part is the total initial balance minus its bonus part; for example, a total of
            // 100 with a bonus of 30 gives a cash part of 70.
            Money cashInitialBalance = InitialBalance - InitialBonusBalance;
            // Amounts are formatted with the server's format provider rather than the local
            // culture.
            IFormatProvider formatProvider = SessionDataCache.Instance.GetServerFormatProvider(server);

            bool hasBonusFeature = FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.BONUS_MONEY), server);

            bool hasGameBonusFeature = FeatureManager.Instance
                .HasFeature(new Feature(FeatureKeys.GAME_BONUS), server);

            bool hasTournamentMoneyFeature = FeatureManager.Instance
                .HasFeature(new Feature(FeatureKeys.TOURNAMENT_MONEY), server);

            bool hasTournamentTicketsFeature = FeatureManager.Instance
                .HasFeature(new Feature(FeatureKeys.TICKETS), server);

            // InitialBalanceBonus starts as null, and string concatenation treats null as empty.
            // This line opens the text as "total (cash", and one of the two branches below always
            // closes the parenthesis. With 100, 70 and 30, the result reads roughly "100 (70 +
            // 30)" when bonus money is enabled and "100 (70)" when it is not.
            InitialBalanceBonus += String.Format(formatProvider, "{0} ({1}", InitialBalance, cashInitialBalance);

            if (hasBonusFeature)
            {
                InitialBalanceBonus += String.Format(formatProvider, " + {0})", InitialBonusBalance);
            }
            else
            {
                InitialBalanceBonus += ")";
            }

            // Game bonus, tournament money and ticket balances follow the closing parenthesis as
            // comma-led segments. Each is added only when its feature is enabled, always in this
            // fixed order.
            if (hasGameBonusFeature)
            {
                // The game bonus balance is read directly from the transport record, while the
                // tournament balances come from base-class properties.
                var gameBonusWalletBalance =
                    TLConverter.GetMoney(transport.initialGameBonusBalance, false);

                InitialBalanceBonus += String.Format(formatProvider, " ,{0}", gameBonusWalletBalance);
            }

            if (hasTournamentMoneyFeature)
            {
                InitialBalanceBonus += String.Format(formatProvider, " ,{0}", InitialTournamentMoneyBalance);
            }

            if (hasTournamentTicketsFeature)
            {
                InitialBalanceBonus += String.Format(formatProvider, " ,{0}", InitialTournamentTicketBalance);
            }
        }

        [CommonCategory]
        [DisplayText("Operation ID")]
        public BLBaseGUID OperationId
        {
            get { return Guid; }
        }

        [CommonCategory]
        [DisplayText("Face")]
        [DefaultHidden]
        public String Face
        {
            get { return User.Face; }
        }

        [CommonCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        public ShortId ShortId
        {
            get { return User.ShortId; }
        }

        [CommonCategory]
        [DisplayText("Player")]
        public String UserLogin
        {
            get { return Users.Common.UserHelper.GetLogin(User); }
        }

        [CommonCategory]
        [DisplayText("Initial balance")]
        [MemoString]
        public String InitialBalanceBonus { get; private set; }

        /// <summary>
        /// Column order of the row. Names such as Initiator, Date, OperationType, CashAmount and
        /// Details are properties declared outside this class.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
                {
                    "OperationId", "Initiator", "Date", "Face", "ShortId", "UserLogin", "OperationType",
                    "InitialBalanceBonus", "CashAmount", "BonusAmount", "GameBonusAmount", "TournamentMoneyAmount",
                    "TournamentTicketAmount", "Details"
                };
        }
    }
}
