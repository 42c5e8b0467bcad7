namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Daily schedule
    /// </summary>
    public class TDailySchedule : TBasePeriodicalSchedule
    {
        /// <summary>
        ///    Every day value
        /// </summary>
        public int everyDay;
        /// <summary>
        ///    Every weekdays flag
        /// </summary>
        public bool everyWeekdays;
        /// <summary>
        ///    Every weekend flag
        /// </summary>
        public bool everyWeekend;
    }
}
