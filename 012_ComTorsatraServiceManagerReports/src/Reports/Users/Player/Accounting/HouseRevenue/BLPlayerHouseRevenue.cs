/*
 * Turns one player balance summary received from the server into a read-only house revenue report
 * row. The constructor converts each transport amount once with TLConverter and resolves the
 * player, and the properties then return these stored values unchanged. The attributes on each
 * property give its column header, category and money edit mask, and GetOrderProperties gives the
 * order of those columns by property name. The parameterless constructor sets no field.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Money = Com.Torsatra.ServiceManager.Reports.Common.Money;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Accounting.HouseRevenue
{
    [ClassVersion("1.0")]
    class BLPlayerHouseRevenue : BLReportBase
    {
        private readonly Money closingBalance;
        private readonly Money openingBalance;
        private readonly Money periodExpense;
        private readonly Money periodRevenue;
        private readonly Money totalTurnover;
        private readonly BLPlayer player;
        private readonly string title;

        /// <summary>
        /// Each amount goes through the same TLConverter.GetMoney call with false as its second
        /// argument, so all five columns are converted the same way.
        /// </summary>
        protected BLPlayerHouseRevenue(TPlayerBalanceSummary transport, IServer server) : base(transport, server)
        {
            closingBalance = TLConverter.GetMoney(transport.closingBalance, false);
            title = transport.title;
            openingBalance = TLConverter.GetMoney(transport.openingBalance, false);
            periodExpense = TLConverter.GetMoney(transport.expense, false);
            periodRevenue = TLConverter.GetMoney(transport.revenue, false);
            totalTurnover = TLConverter.GetMoney(transport.totalTurnover, false);
            player = TLConverter.GetPlayer(transport.player, server);
        }

        /// <summary>
        /// Sets no field: every Money and the player stay at their defaults, and PlayerLogin reads
        /// player.Account.
        /// </summary>
        protected BLPlayerHouseRevenue()
        {
        }

        /// <summary>
        /// Shown under the "Closing revenue" header even though the property and field are named
        /// ClosingBalance.
        /// </summary>
        [CommonCategory]
        [DisplayText("Closing revenue")]
        [EditMaskString(EditMaskKeys.money)]
        public Money ClosingBalance
        {
            get { return closingBalance; }
        }

        [CommonCategory]
        [DisplayText("Opening revenue")]
        [EditMaskString(EditMaskKeys.money)]
        public Money OpeningBalance
        {
            get { return openingBalance; }
        }

        [CommonCategory]
        [DisplayText("Outgoings")]
        [EditMaskString(EditMaskKeys.money)]
        public Money PeriodExpense
        {
            get { return periodExpense; }
        }

        [CommonCategory]
        [DisplayText("Incomings")]
        [EditMaskString(EditMaskKeys.money)]
        public Money PeriodRevenue
        {
            get { return periodRevenue; }
        }

        [CommonCategory]
        [DisplayText("Total turnover")]
        [EditMaskString(EditMaskKeys.money)]
        public Money TotalTurnover
        {
            get { return totalTurnover; }
        }

        /// <summary>
        /// Shows the resolved player's Account, not the raw transport value.
        /// </summary>
        [CommonCategory]
        [DisplayText("Player")]
        public string PlayerLogin
        {
            get { return player.Account; }
        }

        [CommonCategory]
        [DisplayText("Operation type")]
        public string Title
        {
            get { return title; }
        }

        /// <summary>
        /// A fixed caption, the same for every row.
        /// </summary>
        public override string GetCaption()
        {
            return "House Revenue";
        }

        /// <summary>
        /// Each string must match a property name in this class exactly, so renaming a property
        /// means changing its entry here too; the list puts the player and operation first, then
        /// the amounts in period order from opening to closing.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
                   {
                       "PlayerLogin", "Title", "OpeningBalance", "PeriodRevenue", "PeriodExpense", "TotalTurnover",
                       "ClosingBalance",
                   };
        }
    }
}
