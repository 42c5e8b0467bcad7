/*
 * Marker attribute with no data; only its presence is significant.
 */
using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    [AttributeUsage(AttributeTargets.Property)]
    public class RecordCountAttribute : Attribute
    {
        public RecordCountAttribute()
        {
        }
    }
}
