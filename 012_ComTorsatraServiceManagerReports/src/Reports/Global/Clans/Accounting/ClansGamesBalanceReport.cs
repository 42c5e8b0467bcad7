/*
 * Per-clan variant of the games balance row. It lets the parent constructor fill the game columns
 * from the same TAccClanBalance, then adds the clan name and puts it first in the column order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Accounting
{
    [ClassVersion("1.0")]
    internal class ClansGamesBalanceReport : AccClansGamesBalanceReport
    {
        public ClansGamesBalanceReport() : base() { }

        public ClansGamesBalanceReport(IServer server) :
            base(server) { }

        public ClansGamesBalanceReport(TAccClanBalance transport, IServer server) :
            base(transport, server)
        {
            // Runs after the base constructor has set every game column. With no transport, Clan
            // stays null.
            Clan = transport.clanName;
        }

        [CommonCategory]
        public string Clan { get; }

        /// <summary>
        /// This list repeats the parent's list instead of extending it, so a column added to the
        /// parent must also be added here.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[] {
                nameof(Clan),
                nameof(Game),
                nameof(Tables),
                nameof(Hands),
                nameof(TotalPot),
                nameof(Rake),
            };
        }
    }
}
