/*
 * Property attribute with one lower bound; the long constructor widens to decimal, so Min is
 * always read as decimal.
 */
using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    [AttributeUsage(AttributeTargets.Property)]
    public class MinAttribute : Attribute
    {
        public MinAttribute(long min)
        {
            Min = min;
        }

        public MinAttribute(decimal min)
        {
            Min = min;
        }

        public decimal Min { get; }
    }
}
