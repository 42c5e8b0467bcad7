/*
 * Wraps the ACTIVE and STOPPED values of a TPlayerStatsSettingsStatus transport as BLBaseGUID
 * instances kept in readonly fields, each built with 0 as the first argument.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLPlayerStatsSettingsStatus
    {

        private readonly BLBaseGUID active;
        private readonly BLBaseGUID stoped;

        public BLPlayerStatsSettingsStatus(TPlayerStatsSettingsStatus transport)
        {
            this.active = new BLBaseGUID(0, transport.ACTIVE);
            // The STOPPED transport member is stored in the stoped field and read back through the
            // Stoped property.
            this.stoped = new BLBaseGUID(0, transport.STOPPED);
        }

        public BLBaseGUID Active { get { return active; } }
        public BLBaseGUID Stoped { get { return stoped; } }
    }
}
