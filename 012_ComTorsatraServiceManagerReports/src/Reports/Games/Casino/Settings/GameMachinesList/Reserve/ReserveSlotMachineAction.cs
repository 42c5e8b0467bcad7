/*
 * Defines the Reserve machine command for a selected game machine and the logic that opens its
 * dialog. The action only decides whether the command is available, then passes the selected
 * machine to ReserveSlotMachineActionLogic. That logic builds a service, a form and a presenter,
 * and then shows the presenter.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.Enable;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.Common;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.Reserve
{
    /// <summary>
    /// Command for slot machine reservation for player.
    /// </summary>
    internal class ReserveSlotMachineAction : GameMachineActionBase
    {
        /// <summary>
        /// Gets action caption.
        /// </summary>
        public override string GetCaption()
        {
            return "Reserve machine";
        }

        protected override string Permission
        {
            get
            {
                return "Reserve machine";
            }
        }

        /// <summary>
        /// Check state of the object
        /// </summary>
        protected override bool CheckState(BLBase selectedObject)
        {
            // The base checks run first. On top of them, reservation is offered only for machines
            // whose Enabled is true.
            if (!base.CheckState(selectedObject))
            {
                return false;
            }

            // The cast assumes the selection is a BLGameMachine; any other type throws
            // InvalidCastException.
            BLGameMachine gameMachine = (BLGameMachine)selectedObject;
            return gameMachine.Enabled == true;
        }

        protected override void Execute(BLBase selectedObject)
        {
            var gameMachine = (BLGameMachine)selectedObject;
            // The logic uses the server that the selected object belongs to.
            var actionLogic = new ReserveSlotMachineActionLogic(selectedObject.Server);
            actionLogic.Call(gameMachine);
        }
    }

    /// <summary>
    /// Reservation for player action.
    /// </summary>
    internal class ReserveSlotMachineActionLogic
    {
        private readonly IServer server;

        public ReserveSlotMachineActionLogic(IServer server)
        {
            this.server = server;
        }

        public void Call(BLGameMachine gameMachine)
        {
            ReserveSlotMachineService service = new ReserveSlotMachineService(gameMachine, server);
            ReserveSlotMachineForm view = new ReserveSlotMachineForm();
            // The service and the view are handed to the presenter, which then shows the form.
            ReserveSlotMachinePresenter presenter = new ReserveSlotMachinePresenter(service, view);
            presenter.Show();
        }
    }
}
