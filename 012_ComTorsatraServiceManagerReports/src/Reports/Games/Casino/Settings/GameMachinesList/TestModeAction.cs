/*
 * A menu action that flips the selected game machine's test mode. It sends the machine's guid and
 * the negation of its current TestMode flag to the casino service asynchronously, with no
 * completion handler, under the named permission.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList
{
    internal class TestModeAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Test mode on/off";
        }

        protected override string Permission => "Turn casino game machine test mode on/off";

        protected override void Execute(BLBase selectedObject)
        {
            var gameMachine = (BLGameMachine) selectedObject;
            BaseMethodCall methodCall = new CasinoServiceMethodCall(MethodIdCM.SET_SLOT_MACHINE_TEST_MODE,
                new object[] {gameMachine.Guid, !gameMachine.TestMode}, gameMachine.Server);

            methodCall.StartAsync();
        }
    }
}
