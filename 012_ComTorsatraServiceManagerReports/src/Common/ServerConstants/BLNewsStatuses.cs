/*
 * Maps the three news status identifiers from the transport object into read-only BLBaseGUID
 * properties set once in the constructor, so a news item's status can be compared against them.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLNewsStatuses
    {
        public BLNewsStatuses(TNewsStatuses newsStatuses)
        {
            Unpublished = new BLBaseGUID(0, newsStatuses.UNPUBLISHED);
            Published = new BLBaseGUID(0, newsStatuses.PUBLISHED);
            Archived = new BLBaseGUID(0, newsStatuses.ARCHIVED);
        }

        public BLBaseGUID Unpublished { get; }

        public BLBaseGUID Published { get; }

        public BLBaseGUID Archived { get; }
    }
}
