/*
 * Extension methods convert a reservation tier between its transport form and
 * SlotReservationDuration. A missing upper spin bound is sent as -1, and any non-positive bound
 * received becomes null.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.ReserveAndTimeoutSettings.Transport
{
    static class SlotReservationDurationTransportConverter
    {
        public static SlotReservationDuration Create(this TSlotReservationDuration transport)
        {
            return new SlotReservationDuration(
                transport.minSpins, 
                transport.maxSpins <= 0 ? (int?)null : transport.maxSpins, 
                TLConverter.GetTimeSpan(transport.duration));
        }
        
        /// <summary>
        /// Round trip: a null MaxSpins goes out as -1 and comes back null, and a MaxSpins of 0
        /// would also come back null.
        /// </summary>
        public static TSlotReservationDuration CreateTransport(this SlotReservationDuration reservation)
        {
            return new TSlotReservationDuration()
            {
                duration = TLConverter.PrepareMilliseconds(reservation.Duration),
                minSpins = reservation.MinSpins,
                maxSpins = reservation.MaxSpins ?? -1
            };
        }
    }
}
