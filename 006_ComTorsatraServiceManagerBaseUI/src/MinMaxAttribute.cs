/*
 * Property attribute with a lower and an upper bound, stored as decimal whichever constructor is
 * used; the constructors don't compare the two.
 */
using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    [AttributeUsage(AttributeTargets.Property)]
    public class MinMaxAttribute : Attribute
    {
        public MinMaxAttribute(long min, long max)
        {
            Min = min;
            Max = max;
        }

        public MinMaxAttribute(decimal min, decimal max)
        {
            Min = min;
            Max = max;
        }

        public decimal Min { get; }

        public decimal Max { get; }
    }
}
