/*
 * Limits and timers for the slot pool: reservation durations, caps on machines held or waiting, a
 * night reserve window given as two longs, slow-play thresholds and several timeouts; every timing
 * value is a long with no unit in its type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSlotPoolTimeoutsSettings : TIdentifiableTransportObject
    {
        public TSlotReservationDuration[] durations;
        public long inactivityTimeout;
        public int maxMachinesInWaitingList;
        public int maxOccupiedAndReserved;
        public bool nightReserveEnabled;
        public long nightReserveFrom;
        public long nightReserveTo;
        public long prolongReservationDuration;
        public int slowPlayMinSpins;
        public long slowPlayTimeBeforeWarning;
        public long slowPlayTimeout;
        public bool slowPlayTimeoutEnabled;
        public long takeMachineTimeout;
        public long zeroBalanceTimeout;
    }
}
