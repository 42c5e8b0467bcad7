/*
 * Wraps the complete and error remote history activity status codes from a
 * TRemoteHistoryActivityStatus transport object as BLBaseGUID values.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLRemoteHistoryActivityStatus
    {
        /// <summary>
        /// Reads the lowercase transport members once each into readonly fields, so the two values
        /// are fixed after construction. A null argument throws on the first read.
        /// </summary>
        public BLRemoteHistoryActivityStatus(TRemoteHistoryActivityStatus remoteHistoryActivityStatus)
        {
            complete = new BLBaseGUID(0, remoteHistoryActivityStatus.complete);
            error = new BLBaseGUID(0, remoteHistoryActivityStatus.error);
        }

        private readonly BLBaseGUID complete;

        public BLBaseGUID Complete
        {
            get { return complete; }
        }

        private readonly BLBaseGUID error;

        public BLBaseGUID Error
        {
            get { return error; }
        }
    }
}
