/*
 * Turns the three usage-type codes of a TPromocodeUsageType into BLBaseGUID values, built once in
 * the constructor from 0 and the code cast to long, and exposed through getters over readonly
 * fields.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLTransactionPromoCodeType
    {
        #region Private Members
        private readonly BLBaseGUID newUser;
        private readonly BLBaseGUID existingUserAndDeposit;
        private readonly BLBaseGUID existingUser;
        #endregion

        #region Constructor
        public BLTransactionPromoCodeType(TPromocodeUsageType promocodeUsageType) 
        {
            this.newUser = new BLBaseGUID(0, (long)promocodeUsageType.newUser);
            // The server member existingUserDeposit feeds the field existingUserAndDeposit and its
            // property ExistingUserAndDeposit; the other two keep their server names.
            this.existingUserAndDeposit = new BLBaseGUID(0, (long)promocodeUsageType.existingUserDeposit);
            this.existingUser = new BLBaseGUID(0, (long)promocodeUsageType.existingUser);
        }
        #endregion

        #region Properties

        public BLBaseGUID NewUser 
        {
            get 
            {
                return this.newUser;
            }
        }
        public BLBaseGUID ExistingUserAndDeposit
        {
            get 
            {
                return this.existingUserAndDeposit;
            }
        }
        public BLBaseGUID ExistingUser 
        {
            get 
            {
                return this.existingUser;
            }
        }
        #endregion

    }
}
