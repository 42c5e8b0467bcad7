/*
 * Reservation request that names a player and a machine, with a free flag and a nullable number of
 * hours.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TReservSlotMachineArgs : TBaseTransportObject
    {
        public bool freeReserv;
        public TGuid playerGuid;
        public Nullable<int> reservHours;
        public TGuid slotMachineGuid;
    }
}
