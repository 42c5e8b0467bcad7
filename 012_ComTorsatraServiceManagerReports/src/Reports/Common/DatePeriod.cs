namespace Com.Torsatra.ServiceManager.Reports.Reports.Common
{
    /// <summary>
    /// Empty is first and therefore 0, so an unset DatePeriod field reads as Empty rather than as a
    /// real period.
    /// </summary>
    public enum DatePeriod
    {
        Empty,
        Minute,
        Hour,
        Day,
        Week,
        Month,
        MonthOf31Days,
        Quarter,
        Year,
        Era,

        /// <summary>
        /// No interval: the same as Empty.
        /// </summary>
        NoDateInterval = Empty,
    }
}
