/*
 * Turns one player balance summary from the server into a row with the player's name, a money type
 * title, opening and closing balances, incomings and outgoings. The constructor resolves the
 * player and converts the amounts once with TLConverter, and the properties return them. Total
 * turnover is not stored: it is worked out from incomings and outgoings each time it is read.
 * Unlike the other balance rows, these amount properties carry no money edit mask attribute.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Money = Com.Torsatra.ServiceManager.Reports.Common.Money;
using TLConverter = Com.Torsatra.ServiceManager.Reports.Common.TLConverter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Accounting.SummaryBalance
{
    [ClassVersion("1.4")]
    class BLPlayerBalanceSummary : BLReportBase
    {
        private readonly Money expense;
        private readonly BLPlayer player;
        private readonly Money revenue;
        private readonly string title;
        private readonly Money closingBalance;
        private readonly Money openingBalance;

        /// <summary>
        /// Reads the same TPlayerBalanceSummary transport as the house revenue row but keeps fewer
        /// values. Here the transport's turnover field is not used; Total is derived instead.
        /// </summary>
        protected BLPlayerBalanceSummary(TPlayerBalanceSummary info, IServer server)
            : base(info, server)
        {
            player = TLConverter.GetPlayer(info.player, server);
            expense = TLConverter.GetMoney(info.expense, false);
            revenue = TLConverter.GetMoney(info.revenue, false);
            closingBalance = TLConverter.GetMoney(info.closingBalance, false);
            openingBalance = TLConverter.GetMoney(info.openingBalance, false);
            title = info.title;
        }

        protected BLPlayerBalanceSummary()
        {
        }

        /// <summary>
        /// Uses the player's IdentifyName rather than the account field that the house revenue
        /// report shows.
        /// </summary>
        [CommonCategory]
        [DisplayText("Player")]
        public string PlayerAccount
        {
            get
            {
                return player.IdentifyName;
            }
        }

        [CommonCategory]
        [DisplayText("Outgoings")]
        public Money Expense
        {
            get
            {
                return expense;
            }
        }

        [CommonCategory]
        [DisplayText("Incomings")]
        public Money Revenue
        {
            get
            {
                return revenue;
            }
        }

        [CommonCategory]
        [DisplayText("Money type")]
        public string Title
        {
            get
            {
                return title;
            }
        }

        /// <summary>
        /// Computed with Money subtraction on every read. For example, incomings of 150 and
        /// outgoings of 40 give a turnover of 110, and the result can be negative when outgoings
        /// exceed incomings.
        /// </summary>
        [CommonCategory]
        [DisplayText("Total turnover")]
        public Money Total
        {
            get
            {
                return revenue - expense;
            }
        }

        [CommonCategory]
        [DisplayText("Closing balance")]
        public Money ClosingBalance
        {
            get
            {
                return closingBalance;
            }
        }

        [CommonCategory]
        [DisplayText("Opening balance")]
        public Money OpeningBalance
        {
            get
            {
                return openingBalance;
            }
        }

        public override string GetCaption()
        {
            return "Player Balance";
        }

        /// <summary>
        /// The column order puts the derived Total between Expense and ClosingBalance.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[] { "PlayerAccount", "Title", "OpeningBalance", "Revenue", "Expense", "Total","ClosingBalance" };
        }
    }
}
