/*
 * One row of the avatars packs report, filled from a TAvatarsPackListItem. Display properties
 * carry a category, a label and a date format for the grid. The unlabelled properties (IsSystem,
 * planned instants, time zone id, Status) are read by the pack actions, not shown.
 * GetOrderProperties fixes the column order by property name.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;
using NodaTime;
using NodaTime.Extensions;
using TLConverter = Com.Torsatra.ServiceManager.Reports.Common.TLConverter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack
{
    [ClassVersion("1.0")]
    public class AvatarsPacksReport : BLReportBase
    {
        public AvatarsPacksReport()
        {
        }

        public AvatarsPacksReport(IServer server) : base(server) { }

        public AvatarsPacksReport(TAvatarsPackListItem transport, IServer server)
            : base(transport, server)
        {
            // Deleted objects keep only the base fields; everything below stays at defaults.
            if (StatusState == ObjectStatus.Deleted) return;

            AvatarsPackName = transport.name;
            // The status is read twice from the same GUID: once as display text from a dictionary,
            // and once as the Status enum below.
            StatusName = TLConverter.GetDictionaryValueByKey("DYID_AVATARS_PACK_STATUS", transport.status, server);
            Total = transport.total;
            Avatars = AvatarContentTransportConverter.CreateList(transport.avatars);
            PublishDate = TLConverterBase.GetDateTime(transport.publishDate);
            // If there is no planned publish date, the actual publish date is used. At least one
            // of the two must be set, because reading Value on a null date throws.
            PlannedPublishInstant = (transport.plannedPublishDate ?? transport.publishDate.Value).ToInstant();
            // Shows the actual archive date when there is one, otherwise the planned archive date.
            ArchiveDate = TLConverterBase.GetDateTimeNullable(transport.archiveDate)
                          ?? TLConverterBase.GetDateTime(transport.plannedArchiveDate);
            // Stays null when no archive is planned, unlike ArchiveDate above, which always gets a
            // value.
            PlannedArchiveInstant = transport.plannedArchiveDate?.ToInstant();
            LastEditDate = TLConverterBase.GetDateTime(transport.lastEdited);
            Editor = transport.lastEditor?.name;
            IsSystem = transport.system;
            TimeZoneId = transport.timezone.id;
            // A new converter is built for each row from the server constants, to map the status
            // GUID to the enum.
            var statusEnumConverter = new AvatarsPackStatusEnumConverter(Constants.AvatarsPackStatusIds);
            Status = statusEnumConverter.CreateEnum(transport.status);
        }

        [CommonCategory]
        [DisplayText("Avatars pack ID")]
        public BLBaseGUID AvatarsPackId
        {
            // Just returns the base Guid under a labelled name so the ID shows as a report column.
            get { return Guid; }
        }

        [CommonCategory]
        [DisplayText("Avatars pack name")]
        public string AvatarsPackName { get; }

        [CommonCategory]
        [DisplayText("Status")]
        public string StatusName { get; }

        [CommonCategory]
        [DisplayText("Total")]
        public int Total { get; }
        
        [CommonCategory]
        [DisplayText("Avatars")]
        [HideInCard]
        public IReadOnlyList<AvatarContent> Avatars { get; }

        [CommonCategory]
        [DisplayText("Publish date")]
        [DisplayFormatString("G")]
        public DateTime PublishDate { get; }

        [CommonCategory]
        [DisplayText("Archive date")]
        [DisplayFormatString("G")]
        public DateTime ArchiveDate { get; }

        [CommonCategory]
        [DisplayText("Last edit date")]
        [DisplayFormatString("G")]
        public DateTime LastEditDate { get; }

        [CommonCategory]
        [DisplayText("Editor")]
        public string Editor { get; }

        /// <summary>
        /// The delete, merge and publish actions read this flag to leave system packs out.
        /// </summary>
        public bool IsSystem { get; }

        public Instant PlannedPublishInstant { get; }

        public Instant? PlannedArchiveInstant { get; }

        public string TimeZoneId { get; }

        public AvatarsPackStatus Status { get; }

        public override string GetCaption()
        {
            return "Avatars pack";
        }

        public override string[] GetOrderProperties()
        {
            // These strings must match the property names exactly; renaming a property without
            // updating this list breaks its column position.
            return new[] {"AvatarsPackId", "AvatarsPackName", "StatusName", "Total", "Avatars",
                "PublishDate", "ArchiveDate", "LastEditDate", "Editor"};
        }
    }
}
