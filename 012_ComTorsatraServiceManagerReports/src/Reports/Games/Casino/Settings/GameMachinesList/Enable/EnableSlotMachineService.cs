/*
 * Sends the enable command for one game machine to the server and reports completion through the
 * inherited OnSave callback.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.Reserve;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.Enable
{
    internal class EnableSlotMachineService : BaseReserveSlotMachineService
    {
        public EnableSlotMachineService(BLGameMachine gameMachine, IServer server)
            : base(gameMachine, server)
        {
        }

        /// <summary>
        /// Reservation arguments are built only when reserved is true; otherwise null is passed to
        /// EnableSlotMachine and playerId and reservHours are ignored. The single call runs through
        /// MethodsSerialCall, which reports back to SaveCompleted.
        /// </summary>
        public override void Save(bool reserved, BLBaseGUID playerId, int? reservHours)
        {
            BLReservSlotMachineArgs args = null;
            if (reserved == true)
            {
                args = new BLReservSlotMachineArgs(MachineId, playerId, reservHours);
            }

            MethodCallInfo methodInfo = Repository.EnableSlotMachine(MachineId, args);
            MethodsSerialCall methodCall = new MethodsSerialCall(server, SaveCompleted, new MethodCallInfo[] { methodInfo });
            methodCall.Call();
        }

        private void SaveCompleted(bool isLoaded)
        {
            // Errors are always passed as null, so only isLoaded carries the outcome.
            if (OnSave != null)
            {
                OnSave(isLoaded, null);
            }
        }
    }
}
