/*
 * Turns the four payment mean status identifiers from the transport object into BLBaseGUID values,
 * held in readonly fields and returned by expression-bodied properties.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLPaymentMeanStatus
    {
        private readonly BLBaseGUID active;
        private readonly BLBaseGUID deleted;
        private readonly BLBaseGUID failed;
        private readonly BLBaseGUID inactive;

        public BLPaymentMeanStatus(TPaymentMeanStatus transport)
        {
            // The constructor is the only place these fields are written, so each instance keeps
            // the transport values it was created with. A null transport throws here.
            this.active = new BLBaseGUID(0, transport.active);
            this.deleted = new BLBaseGUID(0, transport.deleted);
            this.failed = new BLBaseGUID(0, transport.failed);
            this.inactive = new BLBaseGUID(0, transport.inactive);
        }

        public BLBaseGUID Active => this.active;

        public BLBaseGUID Deleted => this.deleted;

        public BLBaseGUID Failed => this.failed;

        public BLBaseGUID Inactive => this.inactive;
    }
}
