/*
 * Marker attribute without data; only its presence on a property is read.
 */
using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    [AttributeUsage(AttributeTargets.Property)]
    public class OldTimeSpanFormatAttribute : Attribute
    {
        public OldTimeSpanFormatAttribute()
        {
        }
    }
}
