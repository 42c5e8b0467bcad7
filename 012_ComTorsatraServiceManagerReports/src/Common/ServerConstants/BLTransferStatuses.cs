/*
 * Holds three transfer-status codes, passed in as plain ints, as BLBaseGUID values built once in
 * the constructor from 0 and the int widened to long, returned by getters over readonly fields.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLTransferStatuses
    {
        #region Private Members
        private readonly BLBaseGUID approved;
        private readonly BLBaseGUID cancelled;
        private readonly BLBaseGUID pending;
        #endregion

        #region Constructor
        /// <summary>
        /// Arguments are taken by position only: a call with (1, 2, 3) makes Approved (0, 1L),
        /// Cancelled (0, 2L) and Pending (0, 3L). Any int, zero or negative, is accepted unchecked.
        /// </summary>
        public BLTransferStatuses(int approved, int cancelled, int pending) 
        {
            this.approved = new BLBaseGUID(0, (long)approved);
            this.cancelled = new BLBaseGUID(0, (long)cancelled);
            this.pending = new BLBaseGUID(0, (long)pending);
        }
        #endregion

        #region Properties

        public BLBaseGUID Approved 
        {
            get 
            {
                return this.approved;
            }
        }
        public BLBaseGUID Cancelled
        {
            get 
            {
                return this.cancelled;
            }
        }
        public BLBaseGUID Pending 
        {
            get 
            {
                return this.pending;
            }
        }
        #endregion

    }
}
