/*
 * Offers the same pause-all command from the server tree, with the report action's caption and
 * permission text. The chosen server goes straight to PauseAllTournamentsActionLogic, so both
 * entry points share one dialog flow.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common.PauseAll
{
    [CLSCompliant(false)]
    internal class PauseAllTournamentsServerAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Pause ALL tournaments";
        }

        protected override string Permission
        {
            get { return "Pause all poker tournaments and sit'n'gos and windfalls"; }
        }

        protected override void Execute(IServer server)
        {
            new PauseAllTournamentsActionLogic(server).Call();
        }
    }
}
