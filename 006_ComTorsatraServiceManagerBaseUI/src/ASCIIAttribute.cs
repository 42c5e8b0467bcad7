/*
 * Marker attribute for properties with no data; only its presence can be detected.
 */
using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ASCIIAttribute : Attribute
    {
        public ASCIIAttribute()
        {
        }
    }
}
