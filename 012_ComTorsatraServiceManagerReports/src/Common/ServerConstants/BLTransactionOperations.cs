/*
 * Converts the four transaction-operation codes of a TTransactionOperations, affiliatePayment,
 * chargeback, deposit and withdrawal, into BLBaseGUID values. The constructor builds each once
 * from 0 and the code cast to long. The readonly fields keep them fixed, and the properties only
 * return those fields.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLTransactionOperations
    {
        #region Private Members
        private readonly BLBaseGUID affiliatePayment;
        private readonly BLBaseGUID chargeback;
        private readonly BLBaseGUID deposit;
        private readonly BLBaseGUID withdrawal;
        #endregion

        #region Constructor
        /// <summary>
        /// Each code is read once, so later changes to the argument are not seen; a deposit code of
        /// 7 would give Deposit the value new BLBaseGUID(0, 7L).
        /// </summary>
        public BLTransactionOperations(TTransactionOperations transactionOperations)
        {
            this.affiliatePayment = new BLBaseGUID(0, (long)transactionOperations.affiliatePayment);
            this.chargeback = new BLBaseGUID(0, (long)transactionOperations.chargeback);
            this.deposit = new BLBaseGUID(0, (long)transactionOperations.deposit);
            this.withdrawal = new BLBaseGUID(0, (long)transactionOperations.withdrawal);
        }
        #endregion

        #region Properties

        public BLBaseGUID AffiliatePayment
        {
            get 
            {
                return this.affiliatePayment;
            }
        }
        public BLBaseGUID Chargeback 
        {
            get 
            {
                return this.chargeback;
            }
        }
        public BLBaseGUID Deposit
        {
            get 
            {
                return this.deposit;
            }
        }
        public BLBaseGUID Withdrawal
        {
            get 
            {
                return this.withdrawal;
            }
        }
        #endregion

    }
}
