/*
 * Exposes the processing, canceled, error and completed report request status codes from a
 * TRequestedReportStatuses transport object as read-only BLBaseGUID values.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLRequestedReportStatuses
    {
        /// <summary>
        /// The assignments run in a different order from the property declarations, but each one is
        /// independent, so the order has no effect.
        /// </summary>
        public BLRequestedReportStatuses(TRequestedReportStatuses requestedReportStatuses)
        {
            Canceled = new BLBaseGUID(0, requestedReportStatuses.canceled);
            Completed = new BLBaseGUID(0, requestedReportStatuses.completed);
            Error = new BLBaseGUID(0, requestedReportStatuses.error);
            Processing = new BLBaseGUID(0, requestedReportStatuses.processing);
        }

        public BLBaseGUID Processing { get; }

        public BLBaseGUID Canceled { get; }

        public BLBaseGUID Error { get; }

        public BLBaseGUID Completed { get; }
    }
}
