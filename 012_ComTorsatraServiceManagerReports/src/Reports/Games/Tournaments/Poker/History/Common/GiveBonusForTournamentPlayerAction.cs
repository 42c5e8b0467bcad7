/*
 * A report action that gives a bonus to all selected tournament players at once. It maps each
 * selected row to its BLPlayer and hands the whole sequence to GiveBonusAction.Execute.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    internal class GiveBonusForTournamentPlayerAction : ReportsBase.MultiSelectionReportAction
    {
        protected override string Permission { get { return "Give player a bonus (Server Explorer)"; } }

        public override string GetCaption() { return "Give a bonus"; }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            // Cast throws if any selected object is not a BLBaseTournamentPlayers. Cast and Select
            // are deferred, so that happens when GiveBonusAction enumerates the players.
            GiveBonusAction.Execute(selectedObjects.Cast<BLBaseTournamentPlayers>().Select(player => player.Player), server);
        }
    }
}
