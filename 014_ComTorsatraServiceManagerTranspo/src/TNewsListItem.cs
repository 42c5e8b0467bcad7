/*
 * News list row: status, creator and creation date, actual and planned publish and archive dates,
 * priority, sites, and showTime and usersFilter as strings.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TNewsListItem : TIdentifiableTransportObject
    {
        public System.DateTime? archiveDate;
        public TGuid category;
        public System.DateTime? creationDate;
        public TInitiator creator;
        public string newsName;
        public System.DateTime? plannedArchiveDate;
        /// <summary>
        /// Unlike the other dates here this one is a TLocalDateTime, the same type TNews uses for
        /// archiveDate.
        /// </summary>
        public TLocalDateTime plannedArchiveDateSetting;
        public System.DateTime? plannedPublishDate;
        public int priority;
        public System.DateTime? publishDate;
        public string showTime;
        public string[] sites;
        public TGuid status;
        public int timeOffsetSeconds;
        public string usersFilter;
    }
}
