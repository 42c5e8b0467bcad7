/*
 * Converts the four registration-type codes of a TTournamentRegistrationTypes into BLBaseGUID
 * values. The constructor builds all four once from 0 and the code cast to long. The properties
 * only return the readonly fields, so an instance never changes after it is made.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLTournamentRegistrationTypes
    {
        #region Private Members
        private readonly BLBaseGUID balance;
        private readonly BLBaseGUID compPoints;
        private readonly BLBaseGUID ticket;
        private readonly BLBaseGUID tournamentMoney;
        #endregion

        #region Constructor
        /// <summary>
        /// Reads balance, compPoints, ticket and tournamentMoney from the argument; a null
        /// argument, where its type permits it, throws before any field is set.
        /// </summary>
        public BLTournamentRegistrationTypes(TTournamentRegistrationTypes tournamentRegistrationTypes)
        {
            this.balance = new BLBaseGUID(0, (long)tournamentRegistrationTypes.balance);
            this.compPoints = new BLBaseGUID(0, (long)tournamentRegistrationTypes.compPoints);
            this.ticket = new BLBaseGUID(0, (long)tournamentRegistrationTypes.ticket);
            this.tournamentMoney = new BLBaseGUID(0, (long)tournamentRegistrationTypes.tournamentMoney);
        }
        #endregion

        #region Properties

        public BLBaseGUID Balance
        {
            get 
            {
                return this.balance;
            }
        }
        public BLBaseGUID CompPoints 
        {
            get 
            {
                return this.compPoints;
            }
        }
        public BLBaseGUID Ticket 
        {
            get 
            {
                return this.ticket;
            }
        }
        public BLBaseGUID TournamentMoney 
        {
            get 
            {
                return this.tournamentMoney;
            }
        }
        #endregion

    }
}
