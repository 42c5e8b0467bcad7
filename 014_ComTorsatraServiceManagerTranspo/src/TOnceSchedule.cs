using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Type once schedule for tournament settings
    /// </summary>
    public class TOnceSchedule : TBaseSchedule
    {
        /// <summary>
        ///    Start dates
        /// </summary>
        public TDateTime[] startDates;
    }
}
