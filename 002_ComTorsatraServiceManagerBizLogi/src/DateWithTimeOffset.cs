/*
 * Pairs a start date with a time offset; the constructor goes through the Date setter, so a null
 * date throws ArgumentNullException at construction, and the offset cannot be changed from outside
 * the class.
 */
using System;
using System.Linq.Expressions;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using JetBrains.Annotations;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    public class DateWithTimeOffset
    {
        private StartDateTime date;

        public DateWithTimeOffset(StartDateTime date, TimeSpan timeOffset)
        {
            Date = date;
            TimeOffset = timeOffset;
        }

        public TimeSpan TimeOffset { get; private set; }

        public StartDateTime Date
        {
            get => date;
            set => date = value ?? throw new ArgumentNullException(nameof(Date));
        }
    }
}
