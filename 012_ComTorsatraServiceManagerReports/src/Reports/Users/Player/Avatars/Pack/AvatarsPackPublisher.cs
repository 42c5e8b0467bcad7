/*
 * Works out the time zone and archive date to use when publishing one or more avatar packs. A
 * single pack keeps its own zone and archive date. Several packs are compared in the given current
 * zone, and the latest archive date wins. If the chosen archive date is still ahead of now,
 * IsArchive is set and that date is kept; otherwise the date becomes the end of today.
 */
using System.Collections.Generic;
using System.Linq;
using NodaTime;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack
{
    public class AvatarsPackPublisher
    {
        public AvatarsPackPublisher(IReadOnlyCollection<AvatarsPack> packs, IClock clock, DateTimeZone currentTimeZone)
        {
            LocalDateTime? archiveDate;
            if (packs.Count == 1)
            {
                var single = packs.Single();
                TimeZone = single.Schedule.TimeZone;
                archiveDate = single.Schedule.ArchiveDate;
            }
            else
            {
                TimeZone = currentTimeZone;
                // Max skips packs without an archive date; if none has one, the result is null and
                // the later comparison is false. InZoneStrictly throws for a local time the zone
                // skips or repeats.
                archiveDate = packs.Max(pack => pack.Schedule.ArchiveDate?.InZoneStrictly(pack.Schedule.TimeZone)
                    .WithZone(TimeZone).LocalDateTime);
            }

            var now = clock.GetCurrentInstant().InZone(TimeZone).LocalDateTime;
            if (archiveDate > now)
            {
                IsArchive = true;
                ArchiveDate = archiveDate.Value;
            }
            else
            {
                // Sets the time of day to LocalTime.MaxValue, the last moment of the current day,
                // keeping today's date.
                ArchiveDate = now.With(_ => LocalTime.MaxValue);
            }
        }

        public bool IsArchive { get; }
        public LocalDateTime ArchiveDate { get; }
        public DateTimeZone TimeZone { get; }
    }
}
