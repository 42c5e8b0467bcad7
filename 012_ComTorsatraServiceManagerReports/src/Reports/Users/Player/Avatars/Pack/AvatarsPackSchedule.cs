/*
 * Holds a pack's publish date, optional archive date and time zone, and rejects a null zone or an
 * archive date earlier than the publish date.
 */
using System;
using NodaTime;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack
{
    public class AvatarsPackSchedule
    {
        public AvatarsPackSchedule(LocalDateTime publishDate, LocalDateTime? archiveDate, DateTimeZone timeZone)
        {
            PublishDate = publishDate;
            TimeZone = timeZone ?? throw new ArgumentNullException();
            // A null archive date compares as false here, so it passes; an archive equal to the
            // publish date is allowed.
            if (archiveDate < publishDate) throw new ArgumentException("Cannot be earlier than Publish date.");
            ArchiveDate = archiveDate;
        }

        public LocalDateTime PublishDate { get; }
        public LocalDateTime? ArchiveDate { get; }
        public DateTimeZone TimeZone { get; }
    }
}
