/*
 * Wraps the three unban result codes of a TUnbanErrors in BLBaseGUID values, built once in the
 * constructor from 0 and the code cast to long and returned by getters over readonly fields.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLUnbanErrors
    {
        #region Private Members
        private readonly BLBaseGUID alreadyUnbanned;
        private readonly BLBaseGUID unbanned;
        private readonly BLBaseGUID unbanedAnotherBan;
        #endregion

        #region Constructor
        public BLUnbanErrors(TUnbanErrors errors) 
        {
            this.alreadyUnbanned = new BLBaseGUID(0, (long)errors.ALREADY_UNBANNED);
            this.unbanned = new BLBaseGUID(0, (long)errors.UNBANNED);
            // UNBANNED_ANOTHER_BAN feeds unbanedAnotherBan and UnbanedAnotherBan, so callers must
            // use that spelling; Unbanned holds the separate UNBANNED code.
            this.unbanedAnotherBan = new BLBaseGUID(0, (long)errors.UNBANNED_ANOTHER_BAN);
        }
        #endregion

        #region Properties

        public BLBaseGUID AlreadyUnbanned
        {
            get
            {
                return this.alreadyUnbanned;
            }
        }
        public BLBaseGUID Unbanned
        {
            get
            {
                return this.unbanned;
            }
        }
        public BLBaseGUID UnbanedAnotherBan
        {
            get
            {
                return this.unbanedAnotherBan;
            }
        }
        #endregion

    }
}
