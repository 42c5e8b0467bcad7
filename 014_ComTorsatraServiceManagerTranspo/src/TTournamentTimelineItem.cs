using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///     Tournament timeline item
    /// </summary>
    public class TTournamentTimelineItem : TIdentifiableTransportObject
    {
        /// <summary>
        ///     Planned start date
        /// </summary>
        public DateTime? plannedStartDate;
        /// <summary>
        ///     Started date
        /// </summary>
        public DateTime? startedDate;
        /// <summary>
        ///     Tournament status
        /// </summary>
        public TGuid status;
    }
}
