/*
 * Immutable pair of optional start and end times; either may be null and their order is not
 * checked.
 */
using System;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    public class BLReadOnlyDateTimeRange
    {
        public BLReadOnlyDateTimeRange(DateTime? from, DateTime? to)
        {
            From = from;
            To = to;
        }

        public DateTime? From { get; }

        public DateTime? To { get; }
    }
}
