/*
 * Property attribute with one flag, Disabled. The parameterless constructor keeps the field
 * initializer's true, while the bool constructor replaces it.
 */
using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    [AttributeUsage(AttributeTargets.Property)]
    public class DisableTotalSummaryAttribute : Attribute
    {
        private readonly bool disabled = true;

        public DisableTotalSummaryAttribute()
        {
        }

        public DisableTotalSummaryAttribute(bool disabled)
        {
            this.disabled = disabled;
        }

        public bool Disabled
        {
            get { return disabled; }
        }
    }
}
