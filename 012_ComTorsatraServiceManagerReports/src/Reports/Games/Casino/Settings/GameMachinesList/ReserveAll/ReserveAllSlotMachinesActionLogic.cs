/*
 * Builds a new service, form and presenter for the given server and shows the dialog. Each Call
 * creates a fresh set that shares no state with earlier ones.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.ReserveAll {
    internal class ReserveAllSlotMachinesActionLogic {
        private readonly IServer server;
       
        public ReserveAllSlotMachinesActionLogic(IServer server) {
            this.server = server;
        }

        public void Call() {
            // The presenter's constructor links itself to the form and the service callbacks, so
            // Show can run right away.
            new ReserveAllSlotMachinesPresenter(new ReserveAllSlotMachinesService(server), new ReserveAllSlotMachinesForm()).Show();
        }
    }
}
