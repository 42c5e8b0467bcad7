/*
 * Concrete poker table history row. It adds no data to the base and supplies only the report
 * caption and the column order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.TablesHistory;

    [ClassVersion("1.23")]
    internal class PokerTableHistoryReport : PokerTableGroupHistoryReport
    {
        protected PokerTableHistoryReport()
        {
        }

        protected PokerTableHistoryReport(TPokerTable info, IServer server)
            : base(info, server)
        {
        }

        public override string GetCaption()
        {
            return "Poker table history";
        }

        /// <summary>
        /// Each string must match a property name of PokerTableGroupHistoryReport. Properties such
        /// as WalletId or BoostPoker get no place in this ordering.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "TableId",
                "TableSettingId",
                "MoneyType",
                "GameType",
                "Name",
                "Seats",
                "StakeAnte",
                "IsOpened",
                "Attributes",
                "Tags",
                "Hands",
                "JackpotName",
                "StartDate",
                "FinishDate"
            };
        }
    }
