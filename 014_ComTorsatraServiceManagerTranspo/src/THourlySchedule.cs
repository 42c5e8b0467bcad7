namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Hourly schedule
    /// </summary>
    public class THourlySchedule : TBasePeriodicalSchedule
    {
        /// <summary>
        ///    Every time in hours
        /// </summary>
        public int everyTime;
    }
}
