/*
 * Holds the four tourney-settings status codes of a TTourneySettingsStatuses, closed, opened,
 * virgin and disabled, as BLBaseGUID values built in the constructor from 0 and the code cast to
 * long. The get-only auto-properties keep them fixed after construction.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLTourneySettingsStatuses
    {
        #region Constructor
        public BLTourneySettingsStatuses(TTourneySettingsStatuses tourneySettingsStatuses) 
        {
            this.Closed = new BLBaseGUID(0, (long)tourneySettingsStatuses.closed);
            this.Opened = new BLBaseGUID(0, (long)tourneySettingsStatuses.opened);
            this.Virgin = new BLBaseGUID(0, (long)tourneySettingsStatuses.virgin);
            this.Disabled = new BLBaseGUID(0, (long)tourneySettingsStatuses.disabled);
        }
        #endregion

        #region Properties

        public BLBaseGUID Opened { get; }
        public BLBaseGUID Closed { get; }
        public BLBaseGUID Virgin { get; }
        public BLBaseGUID Disabled { get; }
        #endregion

    }
}
