/*
 * Toggles a game machine's enabled state. An enabled machine is disabled directly through a
 * repository method run by MethodsSerialCall. A disabled machine is not enabled here; instead the
 * enable dialog opens.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.Enable
{
    internal class EnableGameMachineActionLogic
    {
        private readonly IServer server;

        public EnableGameMachineActionLogic(IServer server)
        {
            this.server = server;
        }

        public void Call(BLGameMachine gameMachine)
        {
            if (gameMachine.Enabled)
            {
                var repository = new SlotMachineRepository(server);
                var methodInfo = repository.DisableSlotMachine(gameMachine.Guid);
                new MethodsSerialCall(server, null, methodInfo).Call();
            }
            else
            {
                // The presenter constructor already calls SetPresenter on the form, so only Show
                // is needed here.
                new EnableGameMachinesPresenter(new EnableSlotMachineService(gameMachine, server),
                    new EnableSlotMachineForm()).Show();
            }
        }
    }
}
