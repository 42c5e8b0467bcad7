/*
 * Converts the four registration field status codes of a TRegistrationFieldStatus transport object
 * into read-only BLBaseGUID values: invisible, not editable, optional and required.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLRegistrationFieldStatus
    {
        /// <summary>
        /// The transport member not_editable maps to the NotEditable property, and the other three
        /// keep their names. A null argument throws on the first read.
        /// </summary>
        public BLRegistrationFieldStatus(TRegistrationFieldStatus status)
        {
            invisible = new BLBaseGUID(0, status.invisible);
            notEditable = new BLBaseGUID(0, status.not_editable);
            optional = new BLBaseGUID(0, status.optional);
            required = new BLBaseGUID(0, status.required);
        }

        /// <summary>
        /// The readonly fields fix all four values at construction.
        /// </summary>
        private readonly BLBaseGUID invisible;

        public BLBaseGUID Invisible
        {
            get { return invisible; }
        }

        private readonly BLBaseGUID notEditable;

        public BLBaseGUID NotEditable
        {
            get { return notEditable; }
        }

        private readonly BLBaseGUID optional;

        public BLBaseGUID Optional
        {
            get { return optional; }
        }

        private readonly BLBaseGUID required;

        public BLBaseGUID Required
        {
            get { return required; }
        }
    }
}
