namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Base periodical schedule
    /// </summary>
    public class TBasePeriodicalSchedule : TBaseSchedule
    {
        /// <summary>
        ///    Schedule finish date
        /// </summary>
        public TDateTime finishDate;
        /// <summary>
        ///    Maximum starts limit. If it matches terminateIfOutOfDates than none next tournament can
        ///    start including one-time tournaments.
        /// </summary>
        public int? maxStarts;
        /// <summary>
        ///    Start date
        /// </summary>
        public TDate startDate;
        /// <summary>
        ///    Start times
        /// </summary>
        public TTime[] startTimes;
    }
}
