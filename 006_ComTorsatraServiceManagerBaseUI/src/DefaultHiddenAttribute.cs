/*
 * Marker attribute with no data; its presence on a property is the whole signal.
 */
using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    [AttributeUsage(AttributeTargets.Property)]
    public class DefaultHiddenAttribute : Attribute
    {
        public DefaultHiddenAttribute()
        {
        }
    }
}
