/*
 * Report action that opens the unpause-all confirmation for the controller's current server
 * through UnpauseAllTournamentsActionLogic. It has no per-row behaviour, so the selected-object
 * overload throws NotSupportedException.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common.UnpauseAll
{
    [CLSCompliant(false)]
    internal class UnpauseAllTournamentsAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Unpause ALL tournaments";
        }

        protected override string Permission
        {
            get { return "Unpause all poker tournaments and sit'n'gos and windfalls"; }
        }

        protected override void Execute(ActionArgs args)
        {
            new UnpauseAllTournamentsActionLogic(args.Controller.CurrentServer).Call();
        }

        protected override void Execute(BLBase selectedObject)
        {
            throw new NotSupportedException();
        }
    }
}
