/*
 * Wraps the started and finished remote game session status codes from a TRemoteGameSessionStatus
 * transport object as read-only BLBaseGUID values.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLRemoteGameSessionStatus
    {
        /// <summary>
        /// Both values are read once from the lowercase transport members, and the readonly fields
        /// keep them fixed afterwards. A null argument throws on the first read.
        /// </summary>
        public BLRemoteGameSessionStatus(TRemoteGameSessionStatus tRemoteGameSessionStatus)
        {
            finished = new BLBaseGUID(0, tRemoteGameSessionStatus.finished);
            started = new BLBaseGUID(0, tRemoteGameSessionStatus.started);
        }

        private readonly BLBaseGUID finished;

        public BLBaseGUID Finished
        {
            get { return finished; }
        }

        private readonly BLBaseGUID started;

        public BLBaseGUID Started
        {
            get { return started; }
        }
    }
}
