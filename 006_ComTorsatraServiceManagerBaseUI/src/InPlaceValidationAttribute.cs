/*
 * Marker attribute without data; a property either carries it or does not.
 */
using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    [AttributeUsage(AttributeTargets.Property)]
    public class InPlaceValidationAttribute : Attribute
    {
        public InPlaceValidationAttribute()
        {
        }
    }
}
