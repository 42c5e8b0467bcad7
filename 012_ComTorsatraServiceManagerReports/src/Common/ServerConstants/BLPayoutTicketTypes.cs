/*
 * Holds the up, self and down payout ticket type identifiers as readonly BLGuid fields (an alias
 * for BLBaseGUID), built from the transport object once and returned unchanged by the properties.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
using BLGuid = Com.Torsatra.ServiceManager.BizLogic.BLBaseGUID;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLPayoutTicketTypes
    {
        private readonly BLGuid up;
        private readonly BLGuid self;
        private readonly BLGuid down;

        public BLPayoutTicketTypes(TPayoutTicketTypes payoutTicketTypes)
        {
            this.up = new BLGuid(0, payoutTicketTypes.up);
            this.self = new BLGuid(0, payoutTicketTypes.self);
            this.down = new BLGuid(0, payoutTicketTypes.down);
        }

        public BLGuid Up { get { return this.up; } }
        public BLGuid Self { get { return this.self; } }
        public BLGuid Down { get { return this.down; } }
    }
}
