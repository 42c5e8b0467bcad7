/*
 * Adds a server tree action that opens the reserve-all dialog for the chosen server. Its caption
 * and its permission are separate string literals.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.ReserveAll {
    internal class ReserveAllSlotMachinesAction : ServerTreeAction {
        public override string GetCaption() {
            return "Reserve all machines";
        }

        protected override string Permission => "Reserve all machines";

        protected override void Execute(IServer server) {
            new ReserveAllSlotMachinesActionLogic(server).Call();
        }
    }
}
