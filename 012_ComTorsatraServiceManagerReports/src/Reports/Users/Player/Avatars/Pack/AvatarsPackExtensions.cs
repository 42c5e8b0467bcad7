/*
 * Maps avatar packs between three forms: the server's TAvatarsPack, the AvatarsPack entity and an
 * AvatarsPacksReport row. From transport, the status GUID is translated with per-server ids from
 * the session cache, and dates become local date-times. The time zone is converted before the pack
 * and its avatars are built. Back to transport, name, schedule, time zone and avatars are written,
 * but status is not. From a report row, planned instants are projected into the row's zone to
 * recover local publish and archive times.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.TimeZone;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;
using NodaTime;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack
{
    public static class AvatarsPackExtensions
    {
        public static AvatarsPack Create(this TAvatarsPack transport, IServer server)
        {
            var id = transport.guid.GetBaseGUID();
            var ids = SessionDataCache.Instance[server].Constants.AvatarsPackStatusIds;
            var statusConverter = new AvatarsPackStatusEnumConverter(ids);
            var status = statusConverter.CreateEnum(transport.status);
            var publishDate = transport.publishDate.GetLocalDateTime();
            // The archive date is optional, so the nullable conversion is used.
            var archiveDate = transport.archiveDate.GetNullableLocalDateTime();
            var schedule = new AvatarsPackSchedule(publishDate, archiveDate, DateTimeZoneTransportConverter.Create(transport.timezone));
            // This constructor bypasses the Name setter, so a server-supplied name is not checked
            // for blankness.
            var pack = new AvatarsPack(id: id, status: status, name: transport.name, schedule: schedule);
            var avatars = AvatarContentTransportConverter.CreateList(transport.avatars);
            pack.SetAvatars(avatars);
            return pack;
        }

        public static TAvatarsPack ConvertToTransport(this AvatarsPack pack)
        {
            var schedule = pack.Schedule;
            // Status is not included in the transport object built here.
            var result = new TAvatarsPack
            {
                guid = pack.Id.PrepareGuid(),
                name = pack.Name.PrepareString(),
                publishDate = TLConverter.PrepareLocalDateTime(schedule.PublishDate),
                archiveDate = schedule.ArchiveDate.PrepareLocalDateTime(),
                timezone = DateTimeZoneTransportConverter.ConvertToTransport(schedule.TimeZone),
                avatars = AvatarContentTransportConverter.ConvertToTransport(pack.Avatars)
            };

            return result;
        }

        public static AvatarsPack Create(this AvatarsPacksReport report)
        {
            // The tz database indexer throws DateTimeZoneNotFoundException for an unknown zone id.
            var zone = DateTimeZoneProviders.Tzdb[report.TimeZoneId];
            var publishDate = report.PlannedPublishInstant.InZone(zone).LocalDateTime;
            // With no planned archive instant, the archive date stays null.
            var archiveDate = report.PlannedArchiveInstant?.InZone(zone).LocalDateTime;
            var schedule = new AvatarsPackSchedule(publishDate, archiveDate, zone);
            var pack = new AvatarsPack(id: report.AvatarsPackId, status: report.Status, name: report.AvatarsPackName,
                schedule: schedule);
            // The report's avatars are copied into the new pack's own list.
            pack.SetAvatars(report.Avatars);
            return pack;
        }
    }
}
