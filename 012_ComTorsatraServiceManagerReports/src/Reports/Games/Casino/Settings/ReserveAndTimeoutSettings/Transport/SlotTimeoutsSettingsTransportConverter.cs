/*
 * Converts slot-pool timeout settings field by field between the transport type
 * TSlotPoolTimeoutsSettings and the SlotPoolTimeoutsSettings model. Reading happens in the
 * constructor, which builds the model once and exposes it as Settings. Writing happens in the
 * static CreateTransport. Timing fields become TimeSpan values through GetTimeSpan on the way in
 * and go back out through PrepareMilliseconds. Each reservation duration is handed to
 * SlotReservationDurationTransportConverter in the matching direction.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.ReserveAndTimeoutSettings.Transport
{
    internal class SlotTimeoutsSettingsTransportConverter
    {
        /// <summary>
        /// Conversion runs entirely in the constructor, so Settings is complete and fixed as soon
        /// as the object exists.
        /// </summary>
        public SlotTimeoutsSettingsTransportConverter(TSlotPoolTimeoutsSettings transport, IServer server)
        {
            Settings = Create(transport);
        }

        public SlotPoolTimeoutsSettings Settings { get; }

        /// <summary>
        /// Builds the model keyed by the base GUID of the transport guid. Counts and flags are
        /// copied directly, and each timing field is converted to a TimeSpan.
        /// </summary>
        private static SlotPoolTimeoutsSettings Create(TSlotPoolTimeoutsSettings transport)
        {
            var settings = new SlotPoolTimeoutsSettings(transport.guid.GetBaseGUID())
            {
                MaxOccupiedAndReserved = transport.maxOccupiedAndReserved,
                MaxMachinesInWaitingList = transport.maxMachinesInWaitingList,
                NightReserveEnabled = transport.nightReserveEnabled,
                NightReserveFrom = transport.nightReserveFrom.GetTimeSpan(),
                NightReserveTo = transport.nightReserveTo.GetTimeSpan(),
                ProlongReservationDuration = transport.prolongReservationDuration.GetTimeSpan(),
                TakeMachineTimeout = transport.takeMachineTimeout.GetTimeSpan(),
                InactivityTimeout = transport.inactivityTimeout.GetTimeSpan(),
                ZeroBalanceTimeout = transport.zeroBalanceTimeout.GetTimeSpan(),
                SlowPlayTimeoutEnabled = transport.slowPlayTimeoutEnabled,
                SlowPlayMinSpins = transport.slowPlayMinSpins,
                SlowPlayTimeout = transport.slowPlayTimeout.GetTimeSpan(),
                SlowPlayTimeBeforeWarning = transport.slowPlayTimeBeforeWarning.GetTimeSpan(),
            };

            // A null durations array skips SetDurations, so the model keeps whatever durations its
            // own constructor gave it. An empty array still calls SetDurations, with an empty
            // list.
            if (transport.durations != null)
            {
                var durations = transport.durations
                    .Select(duration =>
                    {
                        return SlotReservationDurationTransportConverter.Create(duration);
                    })
                    .ToList();

                settings.SetDurations(durations);
            }

            return settings;
        }

        /// <summary>
        /// Mirror of Create: the fifteen fields written here are the fifteen read there. A field
        /// added to one side must be added to the other, or a round trip will not keep it.
        /// </summary>
        public static TSlotPoolTimeoutsSettings CreateTransport(SlotPoolTimeoutsSettings settings)
        {
            return new TSlotPoolTimeoutsSettings
            {
                guid = settings.Id.PrepareGuid(),
                maxOccupiedAndReserved = settings.MaxOccupiedAndReserved,
                maxMachinesInWaitingList = settings.MaxMachinesInWaitingList,
                nightReserveEnabled = settings.NightReserveEnabled,
                nightReserveFrom = settings.NightReserveFrom.PrepareMilliseconds(),
                nightReserveTo = settings.NightReserveTo.PrepareMilliseconds(),
                prolongReservationDuration = settings.ProlongReservationDuration.PrepareMilliseconds(),
                takeMachineTimeout = settings.TakeMachineTimeout.PrepareMilliseconds(),
                inactivityTimeout = settings.InactivityTimeout.PrepareMilliseconds(),
                zeroBalanceTimeout = settings.ZeroBalanceTimeout.PrepareMilliseconds(),
                slowPlayTimeoutEnabled = settings.SlowPlayTimeoutEnabled,
                slowPlayMinSpins = settings.SlowPlayMinSpins,
                slowPlayTimeout = settings.SlowPlayTimeout.PrepareMilliseconds(),
                slowPlayTimeBeforeWarning = settings.SlowPlayTimeBeforeWarning.PrepareMilliseconds(),
                durations = settings.Durations
                    .Select(duration =>
                    {
                        // Durations keep the order of settings.Durations, and an empty list gives
                        // an empty array rather than null.
                        return SlotReservationDurationTransportConverter.CreateTransport(duration);

                    })
                    .ToArray(),
            };
        }
    }
}
