/*
 * Wraps an end time that rejects DateTime.MinValue and stores the value returned by
 * ExtendsToSecondsAndMilliseconds, so the getter gives that result rather than the raw input; the
 * constructor applies both rules.
 */
using System;
using System.Linq.Expressions;
using Com.Torsatra.ServiceManager.Utils;
using JetBrains.Annotations;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    public class EndDateTime
    {
        private DateTime dateTime;

        public EndDateTime(DateTime dateTime)
        {
            DateTime = dateTime;
        }

        public DateTime DateTime
        {
            get => dateTime;
            set
            {
                if (value == DateTime.MinValue)
                {
                    throw new ArgumentOutOfRangeException("DateTime");
                }
                dateTime = value.ExtendsToSecondsAndMilliseconds();
            }
        }
    }
}
