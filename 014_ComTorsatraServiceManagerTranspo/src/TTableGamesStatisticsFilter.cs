using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    /// Filter for table games statistics, using either a predefined period or a date range.
    /// </summary>
    public class TTableGamesStatisticsFilter
        : TReportFilter
    {
        /// <summary>
        /// Filtering by annotations
        /// </summary>
        public TAttributeState[] attributes;

        /// <summary>
        /// Begin and end dates of reporting period. Can be empty
        /// </summary>
        public TDateRange datePeriod;

        /// <summary>
        /// Games names which should be included in report. If empty all games are included
        /// </summary>
        public String[] gameNames;

        /// <summary>
        /// Filtering by high stakes. Can be empty
        /// </summary>
        public TDecimalRange highStake;

        /// <summary>
        /// Guids of pre defined reporting periods
        /// </summary>
        public TGuid reportPeriod;
    }
}
