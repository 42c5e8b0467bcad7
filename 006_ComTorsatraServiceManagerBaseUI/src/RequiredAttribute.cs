/*
 * Marker attribute with no data; a property either carries it or not.
 */
using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    [AttributeUsage(AttributeTargets.Property)]
    public class RequiredAttribute : Attribute
    {
        public RequiredAttribute()
        {
        }
    }
}
