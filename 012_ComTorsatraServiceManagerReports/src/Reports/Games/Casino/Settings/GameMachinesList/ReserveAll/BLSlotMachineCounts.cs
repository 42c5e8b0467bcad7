/*
 * Holds the occupied and reserved slot machine counts that the server returns for the reserve-all
 * dialog.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.ReserveAll {
    internal class BLSlotMachineCounts {
        private readonly int occupiedMachines;
        private readonly int reservedMachines;

        /// <summary>
        /// Reads both counts from the transport once and does not use server. The values never
        /// change afterwards.
        /// </summary>
        protected BLSlotMachineCounts(TSlotMachineCounts slotMachineCounts, IServer server) {
            this.occupiedMachines = slotMachineCounts.occupiedMachines;
            this.reservedMachines = slotMachineCounts.reservedMachines;
        }

        public int OccupiedMachines => this.occupiedMachines;

        public int ReservedMachines => this.reservedMachines;
    }
}
