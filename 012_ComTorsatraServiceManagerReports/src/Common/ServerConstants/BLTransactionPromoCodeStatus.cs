/*
 * Wraps the active and inactive promo-code status codes of a TPromocodeStatus in two BLBaseGUID
 * values, built in the constructor from 0 and the code cast to long and returned by getters over
 * readonly fields.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLTransactionPromoCodeStatus
    {
        #region Private Members
        private readonly BLBaseGUID active;
        private readonly BLBaseGUID inactive;
        #endregion

        #region Constructor
        /// <summary>
        /// Nothing checks that the two codes differ; equal codes would make Active and Inactive
        /// wrap the same number.
        /// </summary>
        public BLTransactionPromoCodeStatus(TPromocodeStatus promocodeStatus) 
        {
            this.active = new BLBaseGUID(0, (long)promocodeStatus.active);
            this.inactive = new BLBaseGUID(0, (long)promocodeStatus.inactive);
        }
        #endregion

        #region Properties

        public BLBaseGUID Active 
        {
            get 
            {
                return this.active;
            }
        }
        public BLBaseGUID Inactive
        {
            get 
            {
                return this.inactive;
            }
        }
        #endregion

    }
}
