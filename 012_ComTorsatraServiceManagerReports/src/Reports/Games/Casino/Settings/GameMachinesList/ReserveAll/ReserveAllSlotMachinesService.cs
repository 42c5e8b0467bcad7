/*
 * Talks to the server for the reserve-all dialog through SlotMachineRepository. Load requests the
 * slot machine counts and reports them through OnLoad. Save asks to reserve all machines for a
 * number of hours and reports through OnSave. Each request runs as a one-call MethodsSerialCall,
 * and both callbacks are public delegate fields that must be set before Load or Save.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.ReserveAll {
    internal class ReserveAllSlotMachinesService {
        private readonly IServer server;
        private readonly SlotMachineRepository slotMachineRepository;

        public Action<bool, BLSlotMachineCounts> OnLoad;
        public Action<bool> OnSave;

        public ReserveAllSlotMachinesService(IServer server) {
            this.server = server;
            this.slotMachineRepository = new SlotMachineRepository(server);
        }

        /// <summary>
        /// The default reservation length offered in the dialog; nothing in this class changes it.
        /// </summary>
        int hours = 24;
        public int Hours => this.hours;

        public void Load() {
            var countsSlotMachineCall = this.slotMachineRepository.CountsSlotMachine();
            // The completion handler is attached to the call itself, so null is passed as the
            // serial call's callback.
            countsSlotMachineCall.OnComplete = OnLoadCountsSlotMachine;

            var methodsSerialCall = new MethodsSerialCall(this.server, null, new[] { countsSlotMachineCall });
            methodsSerialCall.Call();
        }

        void OnLoadCountsSlotMachine(AsyncCallEventArgs eventArgs) {
            BLSlotMachineCounts result = null;
            if (eventArgs.IsLoaded) {
                // Only the first returned object is used, and a failed load reports null counts.
                result = eventArgs.Objects.Cast<BLSlotMachineCounts>().First();
            }

            OnLoad?.Invoke(eventArgs.IsLoaded, result);
        }

        public void Save(int reservHours) {
            var callReserveAllSlotMachines = this.slotMachineRepository.ReserveAllSlotMachines(reservHours);
            // OnSave is passed straight to MethodsSerialCall, unlike Load, which sets OnComplete
            // on the call itself.
            var methodsSerialCall = new MethodsSerialCall(this.server, this.OnSave, new[] { callReserveAllSlotMachines });
            methodsSerialCall.Call();
        }
    }
}
