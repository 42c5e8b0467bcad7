/*
 * News item: name, category, any TBaseNewsContent variant with its content format, sites,
 * priority, access rule, and a schedule of publish and archive local date times, weekdays and a
 * from-to local time window.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TNews : TIdentifiableTransportObject
    {
        public TLocalDateTime archiveDate;
        public TGuid category;
        public TBaseNewsContent content;
        public TGuid contentFormat;
        public int[] daysOfWeek;
        public TLocalTime fromTime;
        public string name;
        public int? priority;
        public TLocalDateTime publishDate;
        public string[] sites;
        /// <summary>
        /// An int offset in seconds; TPublishNewsArgs and TNewsListItem carry the same field.
        /// </summary>
        public int timeOffsetSeconds;
        public TLocalTime toTime;
        public TGuid uacRuleGuid;
        public string uacRuleName;
    }
}
