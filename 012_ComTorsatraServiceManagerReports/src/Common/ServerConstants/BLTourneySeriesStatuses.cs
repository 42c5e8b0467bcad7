/*
 * Wraps the five tourney-series status codes of a TTourneySeriesStatuses as BLBaseGUID values,
 * each built once in the constructor from 0 and the code cast to long and held in a get-only
 * auto-property.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
     public class BLTourneySeriesStatuses
    {
        #region Constructor
        public BLTourneySeriesStatuses(TTourneySeriesStatuses tourneySeriesStatuses)
        {
            this.Closed = new BLBaseGUID(0, (long)tourneySeriesStatuses.closed);
            this.Opened = new BLBaseGUID(0, (long)tourneySeriesStatuses.opened);
            this.Virgin = new BLBaseGUID(0, (long)tourneySeriesStatuses.virgin);
            this.Disabled = new BLBaseGUID(0, (long)tourneySeriesStatuses.disabled);
            // Deleted comes from the server's deleted code and has no counterpart in
            // BLTourneySettingsStatuses.
            this.Deleted = new BLBaseGUID(0, (long)tourneySeriesStatuses.deleted);
        }
        #endregion

        #region Properties

        public BLBaseGUID Opened { get; }
        public BLBaseGUID Closed { get; }
        public BLBaseGUID Virgin { get; }
        public BLBaseGUID Disabled { get; }
        public BLBaseGUID Deleted { get; }
        #endregion

    }
}
