/*
 * Maps six tamper token status members of a TTamperTokenStatuses transport object to BLBaseGUID
 * values kept in readonly fields. The constructor builds each value with 0 as the first argument.
 * The properties expose the fields under PascalCase forms of the snake_case names; for example,
 * CannotObtainNewTokenActive returns the value read from cannot_obtain_new_token_active.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLTamperTokenStatuses
    {
        private readonly BLBaseGUID active;
        private readonly BLBaseGUID cannot_obtain_new_token_active;
        private readonly BLBaseGUID cannot_obtain_new_token_resolved;
        private readonly BLBaseGUID closed;
        private readonly BLBaseGUID closing_error;
        private readonly BLBaseGUID closing_error_resolved;

        /// <summary>
        /// Each field name matches its transport member name exactly, and each value is read from
        /// its own member. A null reference passed here throws on the first read, before any field
        /// is set.
        /// </summary>
        public BLTamperTokenStatuses(TTamperTokenStatuses tamperTokenStatuses)
        {
            active = new BLBaseGUID(0, tamperTokenStatuses.active);
            cannot_obtain_new_token_active = new BLBaseGUID(0, tamperTokenStatuses.cannot_obtain_new_token_active);
            cannot_obtain_new_token_resolved = new BLBaseGUID(0, tamperTokenStatuses.cannot_obtain_new_token_resolved);
            closed = new BLBaseGUID(0, tamperTokenStatuses.closed);
            closing_error = new BLBaseGUID(0, tamperTokenStatuses.closing_error);
            closing_error_resolved = new BLBaseGUID(0, tamperTokenStatuses.closing_error_resolved);
        }

        public BLBaseGUID Active
        {
            get { return active; }
        }

        public BLBaseGUID CannotObtainNewTokenActive
        {
            get { return cannot_obtain_new_token_active; }
        }

        public BLBaseGUID CannotObtainNewTokenResolved
        {
            get { return cannot_obtain_new_token_resolved; }
        }

        public BLBaseGUID Closed
        {
            get { return closed; }
        }

        /// <summary>
        /// ClosingError and ClosingErrorResolved are separate objects, each read from its own
        /// transport member, and neither is derived from the other.
        /// </summary>
        public BLBaseGUID ClosingError
        {
            get { return closing_error; }
        }

        public BLBaseGUID ClosingErrorResolved
        {
            get { return closing_error_resolved; }
        }
    }
}
