/*
 * Converts the four status members of a TBotStrategyStatus transport object (active, inactive,
 * activating and deactivating) into BLBaseGUID values. The constructor fills readonly fields using
 * 0 as the first argument, and each property returns its field unchanged.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLSimulatorStrategyStatus
    {
        private readonly BLBaseGUID active;
        private readonly BLBaseGUID inactive;
        private readonly BLBaseGUID activating;
        private readonly BLBaseGUID deactivating;

        /// <summary>
        /// Sets all four fields here and nowhere else, so the stored values cannot change after
        /// construction.
        /// </summary>
        public BLSimulatorStrategyStatus(TBotStrategyStatus transport)
        {
            active = new BLBaseGUID(0, transport.active);
            inactive = new BLBaseGUID(0, transport.inactive);
            activating = new BLBaseGUID(0, transport.activating);
            deactivating = new BLBaseGUID(0, transport.deactivating);
        }

        public BLBaseGUID Active
        {
            get { return active; }
        }

        public BLBaseGUID Inactive
        {
            get { return inactive; }
        }

        public BLBaseGUID Activating
        {
            get { return activating; }
        }

        public BLBaseGUID Deactivating
        {
            get { return deactivating; }
        }
    }
}
