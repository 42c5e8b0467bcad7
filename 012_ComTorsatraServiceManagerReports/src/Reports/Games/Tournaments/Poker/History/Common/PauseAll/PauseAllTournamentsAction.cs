/*
 * Lets an operator pause the active poker tournaments on one server from a report action. The
 * action takes the controller's current server and hands it to PauseAllTournamentsActionLogic.
 * That class wires a new PauseAllTournamentsService and a new PauseAllTrournamentsForm into a
 * PauseAllTournamentsPresenter and shows it. The presenter keeps its own typed references to the
 * same service and form, which its Save override needs to pass the form's comment to the service.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common.PauseAll
{
    [CLSCompliant(false)]
    internal class PauseAllTournamentsAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Pause ALL tournaments";
        }

        protected override string Permission
        {
            get { return "Pause all poker tournaments and sit'n'gos and windfalls"; }
        }

        protected override void Execute(ActionArgs args)
        {
            new PauseAllTournamentsActionLogic(args.Controller.CurrentServer).Call();
        }

        /// <summary>
        /// This action works on the whole server rather than on a selected row, so only the
        /// ActionArgs overload does anything.
        /// </summary>
        protected override void Execute(BLBase selectedObject)
        {
            throw new NotSupportedException();
        }
    }

    internal class PauseAllTournamentsActionLogic
    {
        private readonly IServer server;

        public PauseAllTournamentsActionLogic(IServer server)
        {
            this.server = server;
        }

        public void Call()
        {
            new PauseAllTournamentsPresenter(new PauseAllTournamentsService(server), new PauseAllTrournamentsForm())
                .Show();
        }
    }


    [CLSCompliant(false)]
    internal class PauseAllTournamentsPresenter : BasePauseAllTournamentsPresenter
    {
        private readonly PauseAllTrournamentsForm view;
        private readonly PauseAllTournamentsService pauseAllTournamentsService;

        public PauseAllTournamentsPresenter(
            PauseAllTournamentsService pauseAllTournamentsService,
            PauseAllTrournamentsForm view) : base(pauseAllTournamentsService, view)
        {
            this.pauseAllTournamentsService = pauseAllTournamentsService;
            this.view = view;
        }

        /// <summary>
        /// Overrides the base presenter's save hook so that the player message typed in the form
        /// goes with the pause request.
        /// </summary>
        protected override void Save()
        {
            pauseAllTournamentsService.Save(view.Comment);
        }
    }
}
