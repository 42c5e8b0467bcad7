/*
 * Loads statistics for one game machine, passing the machine's face and game type to the window.
 * It requests GET_SLOT_MACHINE_STATISTICS by the machine's GUID and builds the result as
 * BLGameMachineStatistics.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Statistics
{
    internal class ViewGameMachineStatisticsActionLogic : BaseViewSlotStatisticsActionLogic
    {
        private readonly BLGameMachine gameMachine;

        public ViewGameMachineStatisticsActionLogic(BLGameMachine gameMachine) :
            base(SlotStatisticsType.GameMachine, gameMachine.Face, gameMachine.GameType, gameMachine.Server)
        {
            // The machine is kept whole, so its GUID is read only when the load starts.
            this.gameMachine = gameMachine;
        }

        protected override void LoadStatistics()
        {
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_SLOT_MACHINE_STATISTICS, server,
                new object[] { gameMachine.Guid }, typeof(BLGameMachineStatistics), LoadStatisticsCompleted);
        }
    }
}
