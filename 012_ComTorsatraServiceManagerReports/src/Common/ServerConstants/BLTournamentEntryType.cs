/*
 * Maps the three entry-type codes of a TTournamentEntryType to BLBaseGUID values, built in the
 * constructor from 0 and the code cast to long, then exposed through getters over readonly fields.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLTournamentEntryType
    {
        #region Private Members
        private readonly BLBaseGUID singleEntry;
        private readonly BLBaseGUID multiEntry;
        private readonly BLBaseGUID reEntry;
        #endregion

        #region Constructor
        /// <summary>
        /// Names shift between layers: SINGLE feeds SingleEntry, MULTI_ENTRY feeds MultiEntry and
        /// RE_ENTRY feeds ReEntry. Equal codes are not detected and would give two properties the
        /// same number.
        /// </summary>
        public BLTournamentEntryType(TTournamentEntryType tournamentEntryType)
        {
            this.singleEntry = new BLBaseGUID(0, (long)tournamentEntryType.SINGLE);
            this.multiEntry = new BLBaseGUID(0, (long)tournamentEntryType.MULTI_ENTRY);
            this.reEntry = new BLBaseGUID(0, (long)tournamentEntryType.RE_ENTRY);
        }
        #endregion

        #region Properties

        public BLBaseGUID SingleEntry 
        {
            get 
            {
                return this.singleEntry;
            }
        }
        public BLBaseGUID MultiEntry 
        {
            get 
            {
                return this.multiEntry;
            }
        }
        public BLBaseGUID ReEntry 
        {
            get 
            {
                return this.reEntry;
            }
        }
        #endregion

    }
}
