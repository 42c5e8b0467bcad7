/*
 * Holds the arguments of a slot machine reservation command and turns them into the transport
 * TReservSlotMachineArgs.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.Reserve
{
    internal class BLReservSlotMachineArgs : ITransportable<TReservSlotMachineArgs>
    {
        private readonly bool freeReserv;
        private readonly BLBaseGUID playerGuid;
        private readonly int? reservHours;
        private readonly BLBaseGUID slotMachineGuid;

        //  Used for free reserve command.
        public BLReservSlotMachineArgs(BLBaseGUID slotMachineGuid)
        {
            // In this form only the machine is set, and playerGuid and reservHours keep their null
            // defaults.
            this.freeReserv = true;
            this.slotMachineGuid = slotMachineGuid;
        }

        //  Used for reserve command.
        public BLReservSlotMachineArgs(BLBaseGUID slotMachineGuid, BLBaseGUID playerGuid, int? reservHours)
        {
            this.slotMachineGuid = slotMachineGuid;
            this.playerGuid = playerGuid;
            this.reservHours = reservHours;
        }

        /// <summary>
        /// Copies every field across and sends both GUIDs through TLConverter.PrepareGuid, even
        /// when playerGuid is null. freeReserv is false unless the one-argument constructor was
        /// used.
        /// </summary>
        public TReservSlotMachineArgs CreateTransport()
        {
            return new TReservSlotMachineArgs
                {
                    freeReserv = freeReserv,
                    playerGuid = TLConverter.PrepareGuid(playerGuid),
                    reservHours = reservHours,
                    slotMachineGuid = TLConverter.PrepareGuid(slotMachineGuid)
                };
        }
    }
}
