/*
 * Per-player comp points balance row. It carries the same period figures as the account-level
 * balance report and adds the player's short ID and a link to the player explorer. The transport
 * constructor converts the amounts and resolves the player once. The ShortId and Player columns
 * read from that stored player every time they are shown.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Balance
{
    [ClassVersion("1.1")]
    internal class BLAccPlayerCompPointsBalance : BLReportBase
    {
        #region Fields

        private readonly BLPlayer player;

        #endregion Fields

        protected BLAccPlayerCompPointsBalance()
        {
        }

        /// <summary>
        /// The label comes from the transport's title. Expense and revenue map to PeriodExpense and
        /// PeriodRevenue, and every amount uses GetMoney with false.
        /// </summary>
        protected BLAccPlayerCompPointsBalance(TPlayerBalanceSummary transport, IServer server) : base(transport, server)
        {
            ClosingBalance = TLConverter.GetMoney(transport.closingBalance, false);
            ExpenseOrRevenue = transport.title;
            OpeningBalance = TLConverter.GetMoney(transport.openingBalance, false);
            PeriodExpense = TLConverter.GetMoney(transport.expense, false);
            PeriodRevenue = TLConverter.GetMoney(transport.revenue, false);
            TotalTurnover = TLConverter.GetMoney(transport.totalTurnover, false);

            // The player is resolved against the same server as the row, and both player columns
            // rely on it.
            player = TLConverter.GetPlayer(transport.player, server);
        }

        #region Properties

        /// <summary>
        /// Shown only where the SHORT_ID feature applies. The getter reads player.ShortId, so it
        /// needs a row built from a transport.
        /// </summary>
        [CommonCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        public ShortId ShortId
        {
            get
            {
                return player.ShortId;
            }
        }

        /// <summary>
        /// A new PlayerExplorerLink is built on each read from the stored player and that player's
        /// Account.
        /// </summary>
        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public PlayerExplorerLink Player
        {
            get
            {
                return new PlayerExplorerLink(player, player.Account);
            }
        }

        /// <summary>
        /// Holds the transport's title text rather than a computed value.
        /// </summary>
        [CommonCategory]
        [DisplayText("Outgoings/Incomings")]
        public string ExpenseOrRevenue { get; }

        [CommonCategory]
        [DisplayText("Opening balance")]
        public Money OpeningBalance { get; }

        [CommonCategory]
        [DisplayText("Incomings")]
        public Money PeriodRevenue { get; }

        [CommonCategory]
        [DisplayText("Outgoings")]
        public Money PeriodExpense { get; }

        [CommonCategory]
        [DisplayText("Total turnover")]
        public Money TotalTurnover { get; }

        [CommonCategory]
        [DisplayText("Closing balance")]
        public Money ClosingBalance { get; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Sends navigation from these rows to the "Player" explorer.
        /// </summary>
        public override string DefaultExplorer
        {
            get { return "Player"; }
        }

        public override string GetCaption()
        {
            return "Comp points Balance";
        }

        /// <summary>
        /// The two player columns come first, followed by the same six balance columns as the
        /// account-level report.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "ShortId",
                "Player",
                "ExpenseOrRevenue",
                "OpeningBalance",
                "PeriodRevenue",
                "PeriodExpense",
                "TotalTurnover",
                "ClosingBalance"
            };
        }

        #endregion Methods
    }
}
