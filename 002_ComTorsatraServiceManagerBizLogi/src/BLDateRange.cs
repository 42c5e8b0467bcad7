/*
 * Specializes the date-time range so that both bounds are normalized as they are stored. The start
 * keeps only its date part, the end goes through ExtentsToDays, and a missing bound stays null.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BizLogic.DateRange;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    [Serializable]
    public class BLDateRange : BLDateTimeRange
    {
        public BLDateRange()
        {
        }

        public BLDateRange(BLDateRange range)
            : base(range)
        {
        }

        public BLDateRange(RollingPeriodType rollingPeriod)
            : base(rollingPeriod)
        {
        }

        protected BLDateRange(SerializationInfo serializationInfo, StreamingContext ctx)
            : base(serializationInfo, ctx)
        {
        }

        protected override DateTime? ConvertFromDateTime(DateTime? fromDateTime)
        {
            // DateTime.Date drops the time of day, so 14:30 on some day becomes midnight of that
            // same day.
            return fromDateTime.HasValue ? fromDateTime.Value.Date : new DateTime?();
        }

        protected override DateTime? ConvertToDateTime(DateTime? toDateTime)
        {
            return toDateTime.HasValue ? toDateTime.Value.ExtentsToDays() : new DateTime?();
        }

        /// <summary>
        /// Returns a date range rather than a plain date-time range from the base class's factory
        /// hook.
        /// </summary>
        protected override BLDateTimeRange Create()
        {
            return new BLDateRange();
        }
    }
}
