using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Marks the property as a margin value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class MarginAttribute : Attribute
    {
        public MarginAttribute()
        {
        }
    }
}
