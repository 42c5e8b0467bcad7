/*
 * Marker attribute with no data; only whether a property carries it matters.
 */
using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    [AttributeUsage(AttributeTargets.Property)]
    public class BoldColumnHeaderAttribute : Attribute
    {
        public BoldColumnHeaderAttribute()
        {
        }
    }
}
