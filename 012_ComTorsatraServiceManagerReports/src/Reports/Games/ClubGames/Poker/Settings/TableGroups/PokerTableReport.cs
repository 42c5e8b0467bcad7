/*
 * Defines the report row for a poker table group. It adds a linked table count to the columns
 * inherited from the boost pool report and fixes the order in which all columns are shown.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    [ClassVersion("1.20")]
    class PokerTableReport : PokerBoostPoolsReport
    {
        protected PokerTableReport(TPokerTableGroup info, IServer server) : base(info, server)
        {
            // The flag passed with the count is true only for a nonzero count, so a group with 0
            // tables gets a value flagged false.
            Tables = new NumericLinkValue(info.tablesCount, info.tablesCount != 0);
        }

        [CommonCategory]
        [DisplayText("Tables")]
        [ShowLinkButton("POKER_TABLE_HISTORY_LINK")]
        [Summary(SummaryType.Sum)]
        public NumericLinkValue Tables { get; }

        /// <summary>
        /// Lists column names in display order, with Tables placed between UniquePlayers and
        /// Sessions. Every other name refers to a property inherited from the base report.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(MoneyType),
                nameof(GameType),
                nameof(StakesAnte),
                nameof(Name),
                nameof(Seats),
                nameof(Active),
                nameof(Attributes),
                nameof(Tags),
                nameof(UniquePlayers),
                nameof(Tables),
                nameof(Sessions),
                nameof(AvgSessionDuration),
                nameof(Hands),
                nameof(Pot),
                nameof(Rake),
                nameof(AllInCashoutRevenue),
                nameof(BbjWinStats),
                nameof(CompPoints),
                nameof(JackpotName),
                nameof(JackpotFee),
                nameof(BuyInAndCap),
                nameof(RakeStructureName),
                nameof(CreationDate),
                nameof(StartDate),
                nameof(FinishDate),
                nameof(GameSpeed),
                nameof(AccessRuleName),
                nameof(ChatAccessibility),
            };
        }

        protected PokerTableReport() { }
    }
}
