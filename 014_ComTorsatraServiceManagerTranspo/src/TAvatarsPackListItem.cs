/*
 * List row for an avatar pack, holding actual and planned dates as nullable DateTime values, the
 * last editor, images, a system flag and an int total.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAvatarsPackListItem : TIdentifiableTransportObject
    {
        public DateTime? archiveDate;
        public TAvatarContent[] avatars;
        public DateTime? lastEdited;
        public TInitiator lastEditor;
        public string name;
        public DateTime? plannedArchiveDate;
        /// <summary>
        /// Second form of the planned archive date, kept as a local date-time next to the timezone
        /// field.
        /// </summary>
        public TLocalDateTime plannedArchiveDateSetting;
        public DateTime? plannedPublishDate;
        public DateTime? publishDate;
        public TGuid status;
        public bool system;
        public TTimezone timezone;
        public int total;
    }
}
