/*
 * Wraps the fourteen tournament-status codes of a TTournamentStatuses in BLBaseGUID values. The
 * constructor builds each one once from 0 and the code cast to long. It stores each in a get-only
 * auto-property, which cannot be reassigned after construction.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
     public class BLTournamentStatuses
    {
        #region Constructor
        public BLTournamentStatuses(TTournamentStatuses tournamentStatuses)
        {
            this.Created = new BLBaseGUID(0, (long)tournamentStatuses.CREATED);
            this.Dealing = new BLBaseGUID(0, (long)tournamentStatuses.DEALING);
            this.Announced = new BLBaseGUID(0, (long)tournamentStatuses.ANNOUNCED);
            this.Registering = new BLBaseGUID(0, (long)tournamentStatuses.REGISTERING);
            this.Seating = new BLBaseGUID(0, (long)tournamentStatuses.SEATING);
            this.Running = new BLBaseGUID(0, (long)tournamentStatuses.RUNNING);
            this.Completed = new BLBaseGUID(0, (long)tournamentStatuses.COMPLETED);
            this.Cancelling = new BLBaseGUID(0, (long)tournamentStatuses.CANCELLING);
            this.LateRegistration = new BLBaseGUID(0, (long)tournamentStatuses.LATE_REGISTRATION);
            // Unknown is wrapped like every other code and is a real BLBaseGUID, not a null
            // reference.
            this.Unknown = new BLBaseGUID(0, (long)tournamentStatuses.UNKNOWN);
            // CanceledAfter holds the CANCELED_AFTER_START code, while CanceledBeforeStart and
            // CanceledNotPaid keep the full server names.
            this.CanceledAfter = new BLBaseGUID(0, (long)tournamentStatuses.CANCELED_AFTER_START);
            this.CanceledBeforeStart = new BLBaseGUID(0, (long)tournamentStatuses.CANCELED_BEFORE_START);
            this.CanceledNotPaid = new BLBaseGUID(0, (long)tournamentStatuses.CANCELED_NOT_PAID);
            this.Paused = new BLBaseGUID(0, (long)tournamentStatuses.PAUSED);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Declaration order differs from assignment order; neither affects the values, since each
        /// property is set from its own member of the argument.
        /// </summary>
        public BLBaseGUID Cancelling { get; }
        public BLBaseGUID Completed { get; }
        public BLBaseGUID Running { get; }
        public BLBaseGUID Seating { get; }
        public BLBaseGUID Registering { get; }
        public BLBaseGUID Announced { get; }
        public BLBaseGUID Created { get; }
        public BLBaseGUID Dealing { get; }
        public BLBaseGUID LateRegistration { get; }
        public BLBaseGUID Unknown { get; }
        public BLBaseGUID CanceledAfter { get; }
        public BLBaseGUID CanceledBeforeStart { get; }
        public BLBaseGUID CanceledNotPaid { get; }
        public BLBaseGUID Paused { get; }
        #endregion

    }
}
