/*
 * Property attribute carrying a non-empty list of rolling period types; the constructor rejects a
 * null or empty list with ArgumentException and keeps the array as passed.
 */
using System;
using System.Linq;

namespace Com.Torsatra.ServiceManager.BizLogic.DateRange
{
    [AttributeUsage(AttributeTargets.Property)]
    public class RollingPeriodTypesAttribute : Attribute
    {
        public RollingPeriodTypesAttribute(params RollingPeriodType[] rollingPeriodTypes)
        {
            if (rollingPeriodTypes == null || !rollingPeriodTypes.Any())
            {
                throw new ArgumentException("rollingPeriodTypes cant be null or empty");
            }

            RollingPeriodTypes = rollingPeriodTypes;
        }

        public RollingPeriodType[] RollingPeriodTypes { get; }
    }
}
