/*
 * Row for the games balance report. The transport constructor copies the game name and the table
 * and hand counts from a TAccClanBalance, and converts the pot and rake to Money. The read-only
 * properties are the columns, in the order GetOrderProperties gives. ClansGamesBalanceReport
 * reuses this constructor and adds a clan column.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Accounting
{
    [ClassVersion("1.0")]
    internal class AccClansGamesBalanceReport : BLReportBase
    {
        /// <summary>
        /// Without a transport, Game stays null, Tables and Hands stay zero, and the Money columns
        /// keep their default values.
        /// </summary>
        public AccClansGamesBalanceReport() : base() { }

        public AccClansGamesBalanceReport(IServer server) :
            base(server) { }

        public AccClansGamesBalanceReport(TAccClanBalance transport, IServer server) :
            base(transport, server)
        {
            Game = transport.gameName;
            Tables = transport.tables;
            Hands = transport.hands;
            // Only the amounts pass through TLConverter.GetMoney. The counts and the name are
            // copied as they arrive.
            TotalPot = TLConverter.GetMoney(transport.totalPot);
            Rake = TLConverter.GetMoney(transport.rake);
        }

        [CommonCategory]
        public string Game { get; }

        [CommonCategory]
        public long Tables { get; }

        [CommonCategory]
        public long Hands { get; }

        [CommonCategory, DisplayText("Total pot")]
        public Money TotalPot { get; }

        [CommonCategory]
        public Money Rake { get; }

        /// <summary>
        /// ClansGamesBalanceReport does not override this, so its rows show the same caption.
        /// </summary>
        public override string GetCaption()
        {
            return "Clans games balance";
        }

        public override string[] GetOrderProperties()
        {
            return new[] {
                nameof(Game),
                nameof(Tables),
                nameof(Hands),
                nameof(TotalPot),
                nameof(Rake),
            };
        }
    }
}
