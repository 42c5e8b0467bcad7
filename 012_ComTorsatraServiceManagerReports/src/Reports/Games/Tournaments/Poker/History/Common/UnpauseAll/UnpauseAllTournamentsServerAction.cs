/*
 * Offers unpause-all from the server tree, with the same caption and permission text as the report
 * action. The tree's server is passed straight to UnpauseAllTournamentsActionLogic, so both entry
 * points share one flow.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common.UnpauseAll
{
    [CLSCompliant(false)]
    internal class UnpauseAllTournamentsServerAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Unpause ALL tournaments";
        }

        protected override string Permission
        {
            get { return "Unpause all poker tournaments and sit'n'gos and windfalls"; }
        }

        protected override void Execute(IServer server)
        {
            new UnpauseAllTournamentsActionLogic(server).Call();
        }
    }
}
