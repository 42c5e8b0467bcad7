/*
 * Converts the DAILY, IMMEDIATELY and ON_SPECIFIC_DATE values of a TPlayerNotificationScheduleType
 * transport into BLBaseGUID properties, pairing each with 0 as the first argument. The properties
 * are get-only, so they keep whatever the constructor read.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLPlayerNotificationScheduleType
    {
        public BLPlayerNotificationScheduleType(TPlayerNotificationScheduleType transport)
        {
            this.Daily = new BizLogic.BLBaseGUID(0, transport.DAILY);
            this.Immediately = new BizLogic.BLBaseGUID(0, transport.IMMEDIATELY);
            this.OnSpecificDate = new BizLogic.BLBaseGUID(0, transport.ON_SPECIFIC_DATE);
        }

        public BizLogic.BLBaseGUID Daily { get; }
        public BizLogic.BLBaseGUID Immediately { get; }
        public BizLogic.BLBaseGUID OnSpecificDate { get; }
    }
}
