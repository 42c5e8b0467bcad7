/*
 * Turns the three table-type codes of a TTourneyTablesType, headsUp, multiTable and singleTable,
 * into BLBaseGUID values. Each is built once in the constructor with 0 first and the code cast to
 * long second, and each property returns its readonly field.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLTourneyTablesTypes
    {
        #region Private Members
        private readonly BLBaseGUID headsUp;
        private readonly BLBaseGUID multiTable;
        private readonly BLBaseGUID singleTable;
        #endregion

        #region Constructor
        /// <summary>
        /// The argument type is TTourneyTablesType, singular, unlike the class name; a null
        /// argument, where its type allows one, throws at the first line.
        /// </summary>
        public BLTourneyTablesTypes(TTourneyTablesType tourneyTablesType) 
        {
            this.headsUp = new BLBaseGUID(0, (long)tourneyTablesType.headsUp);
            this.multiTable = new BLBaseGUID(0, (long)tourneyTablesType.multiTable);
            this.singleTable = new BLBaseGUID(0, (long)tourneyTablesType.singleTable);
        }
        #endregion

        #region Properties

        public BLBaseGUID HeadsUp 
        {
            get 
            {
                return this.headsUp;
            }
        }
        public BLBaseGUID MultiTable
        {
            get 
            {
                return this.multiTable;
            }
        }
        public BLBaseGUID SingleTable
        {
            get 
            {
                return this.singleTable;
            }
        }
        #endregion

    }
}
