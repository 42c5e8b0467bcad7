/*
 * Turns the four top-player filter codes of a server TTopPlayersFilterType into BLBaseGUID values.
 * The constructor reads each code once, casts it to long and passes it as the second argument,
 * with 0 as the first. The readonly fields then keep those four values fixed, and each property
 * only returns its field.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLTopPlayersFilterType
    {
        #region Private Members
        private readonly BLBaseGUID depositAmount;
        private readonly BLBaseGUID depositNumber;
        private readonly BLBaseGUID withdrawalsAmount;
        private readonly BLBaseGUID withdrawalsNumber;
        #endregion

        #region Constructor
        /// <summary>
        /// Every member of the argument is read, so a null argument, where its type allows one,
        /// throws at the first assignment and no object is produced.
        /// </summary>
        public BLTopPlayersFilterType(TTopPlayersFilterType topPlayersFilterType)
        {
            this.depositAmount = new BLBaseGUID(0, (long)topPlayersFilterType.DEPOSIT_AMOUNT);
            this.depositNumber = new BLBaseGUID(0, (long)topPlayersFilterType.DEPOSIT_NUMBER);
            this.withdrawalsAmount = new BLBaseGUID(0, (long)topPlayersFilterType.WITHDRAWALS_AMOUNT);
            this.withdrawalsNumber = new BLBaseGUID(0, (long)topPlayersFilterType.WITHDRAWALS_NUMBER);
        }
        #endregion

        #region Properties

        public BLBaseGUID DepositAmount
        {
            get
            {
                return this.depositAmount;
            }
        }
        public BLBaseGUID DepositNumber
        {
            get
            {
                return this.depositNumber;
            }
        }
        public BLBaseGUID WithdrawalsAmount
        {
            get
            {
                return this.withdrawalsAmount;
            }
        }
        public BLBaseGUID WithdrawalsNumber
        {
            get
            {
                return this.withdrawalsNumber;
            }
        }
        #endregion

    }
}
