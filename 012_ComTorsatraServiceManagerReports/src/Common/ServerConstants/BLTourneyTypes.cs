/*
 * Maps the four tourney-type codes of a TTourneyTypes to BLBaseGUID values, built once in the
 * constructor from 0 and the code cast to long, and returned by getters over readonly fields.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLTourneyTypes
    {
        #region Private Members
        private readonly BLBaseGUID regular;
        private readonly BLBaseGUID sitAndGo;
        private readonly BLBaseGUID live;
        private readonly BLBaseGUID windfall;
        #endregion

        #region Constructor
        public BLTourneyTypes(TTourneyTypes tourneyTypes) 
        {
            // sitAndGo is assigned before regular, unlike the field order; the order has no effect
            // because each assignment reads only its own member of the argument.
            this.sitAndGo = new BLBaseGUID(0, (long)tourneyTypes.sitAndGo);
            this.regular = new BLBaseGUID(0, (long)tourneyTypes.regular);
            this.live = new BLBaseGUID(0, (long)tourneyTypes.live);
            this.windfall = new BLBaseGUID(0, (long)tourneyTypes.windfall);
        }
        #endregion

        #region Properties

        public BLBaseGUID Regular 
        {
            get 
            {
                return this.regular;
            }
        }
        public BLBaseGUID SitAndGo 
        {
            get 
            {
                return this.sitAndGo;
            }
        }
        public BLBaseGUID Live 
        {
            get 
            {
                return this.live;
            }
        }
        public BLBaseGUID Windfall 
        {
            get 
            {
                return this.windfall;
            }
        }
        #endregion

    }
}
