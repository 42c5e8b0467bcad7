/*
 * Converts the four avatar pack status ids from a TAvatarsPackStatus transport object into
 * BLBaseGUID values once, in the constructor. It exposes them as get-only properties, so they
 * cannot change after construction.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class AvatarsPackStatusIds
    {
        public AvatarsPackStatusIds(TAvatarsPackStatus status)
        {
            Archived = new BLBaseGUID(0, status.ARCHIVED);
            Deleted = new BLBaseGUID(0, status.DELETED);
            Published = new BLBaseGUID(0, status.PUBLISHED);
            Unpublished = new BLBaseGUID(0, status.UNPUBLISHED);
        }

        public BLBaseGUID Archived { get; }

        public BLBaseGUID Deleted { get; }

        public BLBaseGUID Published { get; }

        public BLBaseGUID Unpublished { get; }
    }
}
