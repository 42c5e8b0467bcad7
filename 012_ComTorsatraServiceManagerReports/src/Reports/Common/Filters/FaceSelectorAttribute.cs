using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
    /// <summary>
    /// Marks a face filter field: only faces that have the given feature are offered.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    internal class FaceSelectorAttribute : SelectorAttribute
    {
        public FaceSelectorAttribute(FeatureKeys key)
        {
            Key = key;
        }

        public FeatureKeys Key { get; }
    }
}
