using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Monthly schedule
    /// </summary>
    public class TMonthlySchedule : TBasePeriodicalSchedule
    {
        /// <summary>
        ///    Day of day of week in month
        /// </summary>
        public int dayOfMonth;
        /// <summary>
        ///    Month of year [1..12]
        /// </summary>
        public int[] monthOfYear;
        /// <summary>
        ///    Type by day of month
        /// </summary>
        public TGuid typeDayOfMonth;
        /// <summary>
        ///    Weekday of month
        /// </summary>
        public int weekdayOfMonth;
    }
}
