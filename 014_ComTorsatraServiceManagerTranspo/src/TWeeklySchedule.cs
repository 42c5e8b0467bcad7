namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Weekly schedule
    /// </summary>
    public class TWeeklySchedule : TBasePeriodicalSchedule
    {
        /// <summary>
        ///    Repeats on week days [1..7]
        /// </summary>
        public int[] daysOfWeek;
        /// <summary>
        ///    Every weeks value
        /// </summary>
        public int everyWeeks;
    }
}
